/*
 * Describes one subscription price offered on the user's profile. GetNewPlanType turns a
 * NewSubscriptionType number into the plan's text, the number of accounts it allows.
 */
using System.Runtime.Serialization;

namespace Common.DTO
{
    [DataContract]
    public class SubscriptionPriceDto
    {
        public static string GetNewPlanType(int newSubscriptionType)
        {
            return newSubscriptionType.ToString();
        }
    }
}
