/*
 * Carries a client's sign-in request as a data contract: credentials, version strings, stage flag,
 * machine and network details, and an optional unique id.
 */
using System;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class ClientRequestDTO
    {
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string ClientVersion { get; set; }
        [DataMember]
        public string JavascriptFileVersion { get; set; }
        [DataMember]
        public bool StageEnabled { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string ClientIp { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public Guid? UniqueId { get; set; }
        [DataMember]
        public string ClientMachineName { get; set; }

        public override string ToString()
        {
            // A non-empty Password prints as ***, and a null or empty one prints as that same
            // value. ClientIp, Username, UniqueId and ClientMachineName are left out of the text.
            return $"Email: {Email}, Password: {(string.IsNullOrEmpty(Password) ? Password : "***")}, ClientVersion: {ClientVersion}, JavascriptFileVersion: {JavascriptFileVersion}, StageEnabled: {StageEnabled}, MachineName: {MachineName}";
        }
    }
}
