/*
 * Serializable counters for one entry of ClientStatistics.TwAccountsStats. The first part has the
 * same shape as PiStats, and extra target, list, follow-back and retweet counters follow it.
 * Values are unchecked and default to zero.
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

        /// <summary>
        /// Binary serialization stores the backing field named after each property, so renaming
        /// one, even AutoFollowListtDaysOn, breaks reading data saved earlier.
        /// </summary>
        public int AutoFollowTargetDaysOn { get; set; }
        public int AutoFollowTargetTotal { get; set; }
        public int AutoFollowListtDaysOn { get; set; }
        public int AutoFollowListTotal { get; set; }
        /// <summary>
        /// A single counter with no DaysOn partner, unlike the pairs around it.
        /// </summary>
        public int AutoFollowBack { get; set; }
        public int AutoRetweetByKeywordDaysOn { get; set; }
        public int AutoRetweetByKeywordTotal { get; set; }
        public int AutoRetweetByTargetDaysOn { get; set; }
        public int AutoRetweetByTargetTotal { get; set; }
    }
}
