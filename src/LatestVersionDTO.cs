/*
 * Carries the latest client and updater version strings and the updater blob name as a data
 * contract, with no comparison logic of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class LatestVersionDTO
    {
        [DataMember]
        public string ClientLatestVersion { get; set; }

        [DataMember]
        public string UpdaterLatestVersion { get; set; }

        [DataMember]
        public string UpdaterBlobName { get; set; }
    }
}
