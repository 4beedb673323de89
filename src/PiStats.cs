/*
 * Holds serializable counters for one entry of ClientStatistics.PiAccountsStats: campaign counts,
 * post totals, follower count, proxy use and, for each automated action region, a days-on figure
 * paired with a running total. Every member is a plain auto-property, so unset counters stay 0 and
 * the flag stays false.
 */
using System;

namespace Common.DTO
{
    [Serializable]
    public class PiStats
    {
        #region Campaign Stats v2

        public int StartedCampaigns { get; set; }
        public int Campaigns{ get; set; }

        #endregion
        public int TotalPosts { get; set; }
        /// <summary>
        /// TotalHistoryPosts is a separate counter beside TotalPosts, and nothing here derives one
        /// from the other.
        /// </summary>
        public int TotalHistoryPosts { get; set; }

        public bool UsesProxy { get; set; }
        public int NumberOfFollowers { get; set; }

        #region FriendflowFollow

        public int AutoFollowDaysOn { get; set; }
        public int AutoFollowTotal { get; set; }

        #endregion

        #region FriendflowFollowBoards

        public int AutoFollowBoardsDaysOn { get; set; }
        public int AutoFollowBoardsTotal { get; set; }

        #endregion

        #region FriendflowUnfollow

        public int AutoUnFollowDaysOn { get; set; }
        public int AutoUnFollowTotal { get; set; }

        #endregion

        #region FriendflowUnFollowBoards

        public int AutoUnFollowBoardsDaysOn { get; set; }
        public int AutoUnFollowBoardsTotal { get; set; }

        #endregion

        #region FriendflowLike

        public int AutoLikeDaysOn { get; set; }
        public int AutoLikeTotal { get; set; }

        #endregion

        #region FriendflowComment

        public int AutoCommentDaysOn { get; set; }
        public int AutoCommentTotal { get; set; }

        #endregion

        #region Feed Campaign

        public int TotalFeeds { get; set; }

        #endregion
    }
}
