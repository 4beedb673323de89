/*
 * Serializable counters for one entry of ClientStatistics.AccountsStats, which creates one default
 * instance when its list is missing. The entry holds campaign counts by kind, post, group and page
 * totals, finder operation counts, and DaysOn values with matching counts for each automated group
 * or friend action. Members are unchecked auto-properties that default to zero or false.
 */
using System;

namespace Common.DTO
{
    [Serializable]
    public class FbStats
    {
        /// <summary>
        /// A flag and not a counter. UsesProxy near the end is the other boolean.
        /// </summary>
        public bool CaptchaOn { get; set; }
        public int StandardCampaigns { get; set; }
        public int VolumeCampaigns { get; set; }
        public int ScheduledCampaigns { get; set; }
        public int FeedStandardCampaign { get; set; }
        public int FeedVolumeCampaign { get; set; }

        public int StartedCampaigns { get; set; }
        public int TotalPosts { get; set; }
        public int TotalHistoryPosts { get; set; }

        public int TotalGroups { get; set; }
        public int TotalPages { get; set; }

        public int DestinationsLists { get; set; }
        public int GroupFinderOperations { get; set; }

        /// <summary>
        /// Group joiner state: days active, groups waiting and groups with a pending join request.
        /// </summary>
        public int GroupJoinerDaysOn { get; set; }
        public int GroupJoinerGroupWaiting { get; set; }
        public int GroupJoinerActiveJoinRequestGroups { get; set; }
        public int GroupIgnoreItems { get; set; }

        public int GroupShareNumberOfShares { get; set; }

        public int FriendBackupDaysOn { get; set; }
        public int FriendBackupNumberOfFriends { get; set; }

        public int PageFinderOperations { get; set; }


        public int MembersFinderOperations { get; set; }

        public int RandomActionsDaysOn { get; set; }
        public int RandomActionsTotalAcceptedFriendRequests { get; set; }

        public int GroupNotificationsDaysOn { get; set; }
        public int GroupNotificationsTurnedOffGroups { get; set; }

        /// <summary>
        /// Unlike its neighbours, this action has a DaysOn value but no matching count.
        /// </summary>
        public int AcceptGroupMembersDaysOn { get; set; }


        public int AddFriendsToGroupsDaysOn { get; set; }
        public int AddFriendsToGroupsTotalInvited { get; set; }

        public bool UsesProxy { get; set; }
        public int TotalFeeds { get; set; }
    }
}
