/*
 * Collects status-notification messages for one recipient in five string lists and derives an
 * e-mail subject from whether any list has entries. The constructor creates all five lists empty,
 * so a fresh instance reports no notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class EmailNotificationsDTO
    {
        public EmailNotificationsDTO()
        {
            SocialProfileNotifications = new List<string>();
            ProxiesNotifications = new List<string>();
            CampaignNotifications = new List<string>();
            PostsFailedNotifications = new List<string>();
            NoMoreSourcesNotifications = new List<string>();
        }

        [DataMember]
        public Guid SessionId{ get; set; }
        [DataMember]
        public Guid? UniqueId { get; set; }
        [DataMember]
        public string EmailToNotify{ get; set; }
        [DataMember]
        public List<string> SocialProfileNotifications { get; set; }
        [DataMember]
        public List<string> ProxiesNotifications{ get; set; }
        [DataMember]
        public List<string> CampaignNotifications{ get; set; }
        [DataMember]
        public List<string> PostsFailedNotifications{ get; set; }
        [DataMember]
        public List<string> NoMoreSourcesNotifications { get; set; }

        public bool HasNotifications()
        {
            // A list set to null by a caller, or left null by DataContractSerializer (which does
            // not run constructors), makes this throw ArgumentNullException from Enumerable.Any.
            return SocialProfileNotifications.Any() || ProxiesNotifications.Any() || CampaignNotifications.Any() || PostsFailedNotifications.Any() || NoMoreSourcesNotifications.Any();
        }

        public string GetSubjectMessage()
        {
            string subjectLine = "Scheduled notifications Status -";
            // Example: with all five lists empty this returns "Scheduled notifications Status -ALL
            // GOOD.". With one failed-post entry it returns "Scheduled notifications Status
            // -ERRORS TO BE ADDRESSED.".
            if(HasNotifications() == false){
                return subjectLine + "ALL GOOD.";
            }else{
                return subjectLine + "ERRORS TO BE ADDRESSED.";
            }
        }

    }
}
