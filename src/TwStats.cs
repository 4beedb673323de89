/*
 * Holds serializable counters for one entry of ClientStatistics.TwAccountsStats. It repeats the
 * PiStats counters except the two campaign counts. It adds target follow, list follow, follow-back
 * and two retweet actions, each as a days-on and total pair except AutoFollowBack. Every member
 * defaults to zero or false.
 */
using System;

namespace Common.DTO
{
    [Serializable]
    public class TwStats
    {
        public int TotalPosts { get; set; }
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

        #region FriendflowTargetFollow

        public int AutoFollowTargetDaysOn { get; set; }
        public int AutoFollowTargetTotal { get; set; }

        #endregion

        #region FriendflowListFollow

        /// <summary>
        /// AutoFollowListtDaysOn is the days-on partner of AutoFollowListTotal. As a serialized
        /// member name, renaming it changes the stored shape.
        /// </summary>
        public int AutoFollowListtDaysOn { get; set; }
        public int AutoFollowListTotal { get; set; }

        #endregion

        /// <summary>
        /// AutoFollowBack is a single figure with no days-on partner, unlike the other actions
        /// here.
        /// </summary>
        public int AutoFollowBack { get; set; }

        public int AutoRetweetByKeywordDaysOn { get; set; }
        public int AutoRetweetByKeywordTotal { get; set; }

        public int AutoRetweetByTargetDaysOn { get; set; }
        public int AutoRetweetByTargetTotal { get; set; }
    }
}
