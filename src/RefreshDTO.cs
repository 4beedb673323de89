/*
 * Carries the server's answer to a client refresh as a data contract. It holds update flags, the
 * latest script file name and version, the client's modules and the current subscription's
 * remaining days, type and hub URL.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class RefreshDTO
    {
        [DataMember]
        public string JavascriptFileBlobName { get; set; }


        [DataMember]
        public IEnumerable<Module> ClientModules { get; set; }


        [DataMember]
        public bool ShouldUpdateClient { get; set; }


        [DataMember]
        public bool ShouldUpdateJavascriptFile { get; set; }


        [DataMember]
        public string LatestJavascriptFileVersion { get; set; }


        [DataMember]
        public bool SubscriptionInProgress { get; set; }

        /// <summary>
        /// A plain number set by the sender; unlike the profile DTOs, nothing is computed here.
        /// </summary>
        [DataMember]
        public int RemainingDaysToExpiration { get; set; }

        [DataMember]
        public NewSubscriptionType? SubscriptionType { get; set; }

        [DataMember]
        public string LikeExchangeHubUrl { get; set; }
    }
}
