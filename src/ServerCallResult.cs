/*
 * Wraps a server reply of any type together with the caller's authentication, abuse and ban status
 * and an optional failure message.
 */
using System.Runtime.Serialization;

namespace Common.DTO
{
    [DataContract]
    public class ServerCallResult<T>
    {
        [DataMember]
        public T RequestedValue { get; set; }

        [DataMember]
        public bool IsAuthenticated { get; set; }

        [DataMember]
        public bool IsSessionIdAbused { get; set; }

        [DataMember]
        public bool IsBanned { get; set; }

        [DataMember]
        public int AbuseTimeoutMinutes { get; set; }

        [DataMember]
        public string FailureMessage { get; set; }

        /// <summary>
        /// Only FailureMessage is set. RequestedValue stays default(T), every flag is false and
        /// AbuseTimeoutMinutes is 0.
        /// </summary>
        public static ServerCallResult<T> GetFailure(string reasonPhrase)
        {
            return new ServerCallResult<T> { FailureMessage = reasonPhrase };
        }
    }
}
