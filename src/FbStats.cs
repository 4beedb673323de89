/*
 * Holds serializable counters for one entry of ClientStatistics.AccountsStats, which puts one
 * default instance in that list when it is first read empty. Members cover campaign counts by
 * kind, post, group and page totals, and per-tool figures such as operation counts, days-on values
 * and item totals. All are plain auto-properties, zero or false by default.
 */
using System;

namespace Common.DTO
{
    [Serializable]
    public class FbStats
    {
        /// <summary>
        /// CaptchaOn and UsesProxy are the only flags; every other member is an integer count.
        /// </summary>
        public bool CaptchaOn { get; set; }

        #region Campaign Stats
        /// <summary>
        /// The five counts in this region split campaigns by kind. StartedCampaigns below is stored
        /// separately, and nothing here keeps it equal to their sum.
        /// </summary>
        public int StandardCampaigns { get; set; }
        public int VolumeCampaigns{ get; set; }
        public int ScheduledCampaigns{ get; set; }

        public int FeedStandardCampaign { get; set; }
        public int FeedVolumeCampaign { get; set; }
        #endregion

        public int StartedCampaigns { get; set; }

        public int TotalPosts { get; set; }
        public int TotalHistoryPosts { get; set; }

        public int TotalGroups { get; set; }
        public int TotalPages { get; set; }

        #region DestinationsLists

        public int DestinationsLists { get; set; }

        #endregion

        #region GroupFinder

        public int GroupFinderOperations { get; set; }

        #endregion

        #region GroupJoiner

        public int GroupJoinerDaysOn { get; set; }
        public int GroupJoinerGroupWaiting { get; set; }

        public int GroupJoinerActiveJoinRequestGroups { get; set; }
        #endregion

        #region GroupMembersIgnorelist

        public int GroupIgnoreItems { get; set; }

        #endregion

        #region GroupSharing

        public int GroupShareNumberOfShares { get; set; }

        #endregion

        #region FriendBackup

        public int FriendBackupDaysOn { get; set; }
        public int FriendBackupNumberOfFriends { get; set; }

        #endregion

        #region PageFinder

        public int PageFinderOperations { get; set; }

        #endregion

        #region MembersFinder

        public int MembersFinderOperations { get; set; }

        #endregion

        #region RandomActions

        public int RandomActionsDaysOn { get; set; }
        public int RandomActionsTotalAcceptedFriendRequests{ get; set; }

        #endregion

        #region GroupNotification

        public int GroupNotificationsDaysOn { get; set; }
        public int GroupNotificationsTurnedOffGroups { get; set; }

        #endregion

        #region GroupMemberAccepter

        public int AcceptGroupMembersDaysOn { get; set; }

        #endregion

        #region AddFriendsToGroups

        public int AddFriendsToGroupsDaysOn { get; set; }
        public int AddFriendsToGroupsTotalInvited { get; set; }

        #endregion

        public bool UsesProxy { get; set; }

        #region Feed Campaign

        public int TotalFeeds { get; set; }

        #endregion
    }
}
