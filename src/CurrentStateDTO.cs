/*
 * Carries a client's session and identity state as a data contract: session id, two version
 * strings, stage flag, machine name, e-mail and a UniqueId that may be absent. All seven members
 * are marked for serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class CurrentStateDTO
    {
        [DataMember]
        public Guid SessionId { get; set; }
        [DataMember]
        public string JavascriptFileVersion { get; set; }
        [DataMember]
        public string ClientVersion { get; set; }
        [DataMember]
        public bool StageEnabled { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public Guid? UniqueId { get; set; }
    }
}
