/*
 * Answers a client request as a data contract. It says whether to fetch a newer JavaScript file
 * and under which blob name and version, and carries the user's profile (a MyProfileDto) and
 * LEDTO objects, the Dummy byte array and the CreditCardIsEnabled flag.
 */
using System;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class ClientResponseDTO
    {
        [DataMember]
        public string JavascriptFileBlobName { get; set; }
        [DataMember]
        public bool ShouldUpdateJavascriptFile { get; set; }
        [DataMember]
        public string LatestJavascriptFileVersion { get; set; }
        [DataMember]
        public MyProfileDto UserDTO { get; set; }
        [DataMember]
        public LikeExchangeProfileDto LEDTO { get; set; }
        [DataMember]
        public byte[] Dummy { get; set; }
        [DataMember]
        public bool CreditCardIsEnabled { get; set; }
    }
}
