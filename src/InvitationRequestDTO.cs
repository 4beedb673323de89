/*
 * Carries, as a data contract, a list of e-mail addresses to invite along with an optional unique
 * id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class InvitationRequestDTO
    {
        [DataMember]
        public Guid? UniqueId { get; set; }
        [DataMember]
        public List<string> Emails { get; set; }
    }
}
