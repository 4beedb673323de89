/*
 * Returns, as a data contract, the list of invitation e-mail addresses reported as sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class InvitationResponseDTO
    {
        [DataMember]
        public List<string> InvitationEmailsSent { get; set; } 
    }
}
