/*
 * Serializable counters for one entry of ClientStatistics.PiAccountsStats: campaign and post
 * totals, a proxy flag, a follower count and a DaysOn/Total pair for each automated action. All
 * members are unchecked auto-properties, so an action that never ran reads as zero.
 */
using System;

namespace Common.DTO
{
    [Serializable]
    public class PiStats
    {
        public int StartedCampaigns { get; set; }
        public int Campaigns { get; set; }
        public int TotalPosts { get; set; }
        public int TotalHistoryPosts { get; set; }
        public bool UsesProxy { get; set; }

        public int NumberOfFollowers { get; set; }

        /// <summary>
        /// Each DaysOn value and its Total are set independently, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public int AutoFollowDaysOn { get; set; }
        public int AutoFollowTotal { get; set; }


        public int AutoFollowBoardsDaysOn { get; set; }
        public int AutoFollowBoardsTotal { get; set; }


        public int AutoUnFollowDaysOn { get; set; }
        public int AutoUnFollowTotal { get; set; }

        public int AutoUnFollowBoardsDaysOn { get; set; }
        public int AutoUnFollowBoardsTotal { get; set; }

        public int AutoLikeDaysOn { get; set; }
        public int AutoLikeTotal { get; set; }


        public int AutoCommentDaysOn { get; set; }
        public int AutoCommentTotal { get; set; }

        public int TotalFeeds { get; set; }
    }
}
