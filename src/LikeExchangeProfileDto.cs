/*
 * Holds a user's like-exchange license state as a data contract and derives from it the texts, CSS
 * class names and usage limits a client shows. Only members marked DataMember go through the
 * serializer. Every computed property is worked out again on each read from ExpirationDate,
 * LicenseType, HasSubscription and SubscriptionType. GetRemainingDaysToExpiration is the shared
 * day count behind the limits, plan name, status and expiration texts. Because those reads compare
 * against the current clock, one instance can give different answers over time. The three limit
 * getters and GetPlanName use the same tiers and must be changed together.
 */
using System;
using System.Runtime.Serialization;
using Common.DTO.Application;

namespace Common.DTO
{
    [DataContract]
    public class LikeExchangeProfileDto
    {
        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public bool HasSubscription { get; set; }


        [DataMember]
        public Int32 NumberOfLicenses { get; set; }

        [DataMember]
        public LicenseType LicenseType { get; set; }

        [DataMember]
        public NewSubscriptionType SubscriptionType { get; set; }

        [DataMember]
        public string NextPaymentDate { get; set; }


        [DataMember]
        public double Amount { get; set; }

        [DataMember]
        public string LikeExchangeHubUrl { get; set; }

        /// <summary>
        /// True only when an expiration date is known and the user has a subscription; the license
        /// type is not checked here.
        /// </summary>
        public bool ShouldShowCancelRenew
        {
            get { return ExpirationDate.HasValue && HasSubscription; }
        }

        /// <summary>
        /// A subscription counts as current unless its license type is Cancelled, whatever the
        /// expiration date.
        /// </summary>
        public bool HasCurrentSubscription
        {
            get { return HasSubscription && LicenseType != LicenseType.Cancelled; }
        }

        public string ShowPayment { get; set; }

        /// <summary>
        /// Grace period in hours used by ExpirationText and GetExpirationTextHtml. A license whose
        /// ExpirationDate plus 36 hours is before the local clock gets the free-plan welcome text.
        /// </summary>
        private int _allowedOffset = 36;
        /// <summary>
        /// Never negative: the free-trial branch of GetRemainingDaysToExpiration can return a
        /// negative count, and that is clamped to 0 here.
        /// </summary>
        public int RemainingDaysToExpiration
        {
            get
            {
                if (!ExpirationDate.HasValue) return 0;

                var days = GetRemainingDaysToExpiration();

                if (days <= 0) return 0;

                return days;
            }
        }

        /// <summary>
        /// Null when there is no expiration date, and NextPaymentDateText can then be null too. The
        /// format comes from FormatConstants.DateTimeFormat.
        /// </summary>
        public string RenewalDate
        {
            get { return ExpirationDate?.Date.ToString(FormatConstants.DateTimeFormat); }
        }

        public string ExpirationText
        {
            get
            {
                // Free trials, a missing date or a license more than 36 hours past expiry all show
                // the free-plan text. Other cases only get a renewal warning when days remain and
                // the license is cancelled or prepaid.
                if (LicenseType == LicenseType.FreeTrial || (!ExpirationDate.HasValue || ExpirationDate.Value.AddHours(_allowedOffset) < DateTime.Now))
                {
                    return "Welcome to the Like Exchange tool!" + Environment.NewLine + "You are now on the FREE license plan. If you want to receive an unlimited number of Likes for an unlimited number of posts, you need to upgrade to the Premium Plan using the button below.";
                }

                // Active paid subscriptions with days left fall past this block and get an empty
                // string, so no warning is shown.
                if (GetRemainingDaysToExpiration() > 0)
                {
                    if (LicenseType == LicenseType.Cancelled || !HasSubscription)
                    {

                        return
                            string.Format(
                                "Your current Premium license will end in {0} days. If you want to continue using the Like Exchange tool with unlimited likes and posts, please renew or {1}extend your license before {2}.",
                                RemainingDaysToExpiration, Environment.NewLine, RenewalDate);

                    }
                }


                return "";
            }
        }
        public string BillingDetails { get; set; }

        public string LicenseStatusText
        {
            get { return this.GetLicenseStatusText(); }
        }

        public string LicenseStatusStyle
        {
            get { return GetLicenseStatusStyle(); }
        }

        public string RemainingDaysStyle
        {
            get { return GetRemainingDaysStyle(); }
        }

        /// <summary>
        /// Prefers the payment date sent by the server and falls back to the formatted expiration
        /// date.
        /// </summary>
        public string NextPaymentDateText
        {
            get { return NextPaymentDate ?? RenewalDate; }
        }

        public string ExpirationTextHtml
        {
            get { return GetExpirationTextHtml(); }
        }

        public string RemainingDaysText
        {
            get { return GetRemainingDaysText(); }
        }

        public PaymentType PaymentType { get; set; }

        public string Email { get; set; }
        public string UserId { get; set; }

        public string PlanName
        {
            get
            {
                return GetPlanName();
            }
        }

        public int MaxLikesPerUrl
        {
            get
            {
                return this.GetMaxLikesPerUrl();
            }
        }

        /// <summary>
        /// Any remaining day gives Int32.MaxValue, read as unlimited. Once the count is 0 the
        /// subscription tier decides between 300 and 150.
        /// </summary>
        private int GetMaxLikesPerUrl()
        {
            if (this.GetRemainingDaysToExpiration() > 0)
            {
                return Int32.MaxValue;
            }
            else
            {
                // ExtraLarge always gets the higher tier, whatever the application flag says.
                if (this.SubscriptionType == NewSubscriptionType.ExtraLarge)
                {
                    return 300;
                }

                // Compares enum values by their order, so Large and every member declared after it
                // reach the 300 tier, but only while the ApplicationBehaviorProvider flag is set.
                if (ApplicationBehaviorProvider.Instance.IsJarvee && this.SubscriptionType >= NewSubscriptionType.Large)
                {
                    return 300;
                }
                return 150;
            }
        }

        public int MaxItemsPerSession
        {
            get
            {
                return this.GetMaxItemsPerSession();
            }
        }

        public int MaxTotalSessions
        {
            get
            {
                return this.GetMaxSessions();
            }
        }

        /// <summary>
        /// Same tiers as GetMaxLikesPerUrl: 5000 items while days remain, else 10 for the higher
        /// tier and 5 otherwise.
        /// </summary>
        private int GetMaxItemsPerSession()
        {
            if (this.GetRemainingDaysToExpiration() > 0)
            {
                return 5000;
            }
            else
            {
                if (this.SubscriptionType == NewSubscriptionType.ExtraLarge)
                {
                    return 10;
                }
                if (ApplicationBehaviorProvider.Instance.IsJarvee && this.SubscriptionType >= NewSubscriptionType.Large)
                {
                    return 10;
                }

                return 5;
            }
        }

        /// <summary>
        /// Depends only on remaining days: 48 sessions while any day remains, 10 after.
        /// </summary>
        private int GetMaxSessions()
        {
            if (this.GetRemainingDaysToExpiration() > 0)
            {
                return 48;
            }
            else
            {
                return 10;
            }
        }

        /// <summary>
        /// The texts here repeat the numbers from GetMaxLikesPerUrl and GetMaxItemsPerSession, so
        /// changing a limit there means changing its text here.
        /// </summary>
        private string GetPlanName()
        {
            if (this.GetRemainingDaysToExpiration() > 0)
            {
                return "Unlimited Likes per URL. Unlimited URLS per session.";
            }
            else
            {
                if (this.SubscriptionType == NewSubscriptionType.ExtraLarge)
                {
                    return "300 Likes per URL. 10 URLs per session.";
                }

                if (ApplicationBehaviorProvider.Instance.IsJarvee && this.SubscriptionType >= NewSubscriptionType.Large)
                {
                    return "300 Likes per URL. 10 URLs per session.";
                }
                return "150 Likes per URL. 5 URLs per session.";
            }
        }

        /// <summary>
        /// Two rules apply. Free trials count whole calendar days against today's UTC date and may
        /// go negative. Other licenses get 30 extra hours and round up.
        /// </summary>
        private int GetRemainingDaysToExpiration()
        {
            if (!ExpirationDate.HasValue) return 0;

            // Example: expiration on the 10th and today the 12th (UTC) gives -2. Only
            // RemainingDaysToExpiration clamps it.
            if (LicenseType == LicenseType.FreeTrial)
            {
                return ExpirationDate.Value.Date.Subtract(DateTime.UtcNow.Date).Days;
            }
            else
            {
                // Example: expiration exactly 10 days ahead gives 11.25 days after adding 30
                // hours, which Math.Ceiling makes 12. One hour past expiry still leaves 29 hours,
                // so it returns 2.
                var expirationDate = ExpirationDate.Value.AddHours(30);

                var result = Math.Ceiling(expirationDate.Subtract(DateTime.UtcNow).TotalDays);

                // Clamped so a paid license long past expiry reports 0 and never a negative count.
                if (result < 0) return 0;

                return (int)result;
            }

        }

        /// <summary>
        /// Anything below 1, including negative free-trial counts, reads as "0 days"; 1 is
        /// singular; e.g. 7 gives "7 days".
        /// </summary>
        private string GetRemainingDaysText()
        {
            var remainingDays = GetRemainingDaysToExpiration();
            if (remainingDays < 1) return "0 days";

            if (remainingDays == 1) return "1 day";

            return remainingDays + " days";

        }

        /// <summary>
        /// Returns false in every case, so GetRemainingDaysStyle always goes on to its day-count
        /// check.
        /// </summary>
        public bool FreeTrialNotStarted()
        {
            return false;
        }

        /// <summary>
        /// Follows the same branches as ExpirationText but adds HTML markup. The day count is
        /// wrapped in a span whose class comes from GetRemainingDaysStyle, so 3 remaining days
        /// renders with the "expired" class.
        /// </summary>
        private string GetExpirationTextHtml()
        {
            if (LicenseType == LicenseType.FreeTrial || (!ExpirationDate.HasValue || ExpirationDate.Value.AddHours(_allowedOffset) < DateTime.Now))
            {
                return @"Welcome to the Like Exchange tool!<br/>
                You are now on the FREE license plan. If you want to receive an unlimited number of Likes for an unlimited number of posts, you need to upgrade to the Premium Plan using the button below.";
            }

            if (GetRemainingDaysToExpiration() > 0)
            {
                if (LicenseType == LicenseType.Cancelled || !HasSubscription)
                {

                    return
                        string.Format(
                            @"Your current Premium license will end in <span class='{0}'>{1} days</span>. If you want to continue using the Like Exchange tool with unlimited likes and posts, please renew or 
            extend your license before <b>{2}</b>.",
                            GetRemainingDaysStyle(), RemainingDaysToExpiration, RenewalDate);

                }
            }


            return "";
        }


        /// <summary>
        /// Under 5 remaining days, including 0, gives the "expired" class; 5 or more gives no
        /// class.
        /// </summary>
        private string GetRemainingDaysStyle()
        {
            if (FreeTrialNotStarted())
            {
                return "";
            }
            else if (RemainingDaysToExpiration < 5)
            {
                return "expired";
            }

            return "";
        }

        /// <summary>
        /// Checks run in order, so the license type wins over the day count. Free, not activated
        /// and cancelled licenses map to "canceled" and a failed payment to "expired". Only other
        /// types with days left are "active".
        /// </summary>
        private string GetLicenseStatusStyle()
        {
            if (LicenseType == LicenseType.FreeTrial || LicenseType == LicenseType.NotActivated)
            {
                return "canceled";
            }
            else if (LicenseType == LicenseType.Cancelled)
            {

                return "canceled";
            }

            else if (LicenseType == LicenseType.PaymentFailed)
            {

                return "expired";
            }


            if (GetRemainingDaysToExpiration() <= 0)
            {
                return "canceled";
            }

            return "active";
        }

        /// <summary>
        /// Checked in order: free and not-activated licenses first, then cancelled (premium while
        /// days remain), failed payment, expiry, and last prepaid versus subscription.
        /// </summary>
        private string GetLicenseStatusText()
        {
            if (LicenseType == LicenseType.FreeTrial || LicenseType == LicenseType.NotActivated)
            {
                return "FREE";
            }
            if (LicenseType == LicenseType.Cancelled)
            {
                if (GetRemainingDaysToExpiration() > 0)
                {
                    return "PREMIUM. Subscription Cancelled";
                }
                else return "FREE. Subscription Cancelled";
            }

            if (LicenseType == LicenseType.PaymentFailed)
            {

                return "FREE. Subscription Failed";

            }


            if (GetRemainingDaysToExpiration() <= 0)
            {
                return "FREE. License Expired";
            }

            if (!HasSubscription)
            {
                return "PREMIUM. Pre-paid License";
            }

            return "PREMIUM. Subscription";
        }

        /// <summary>
        /// No expiration date counts as expired.
        /// </summary>
        public bool HasExpired()
        {
            if (!ExpirationDate.HasValue) return true;

            // Both sides are midnight dates, so the hour difference is a multiple of 24. It drops
            // below -20 only when the expiration date is at least one day before today's UTC date.
            // Example: yesterday gives -24, which is expired; today gives 0, which is not.
            return ExpirationDate.Value.Date.Subtract(DateTime.UtcNow.Date).TotalHours < -20;

        }
    }
}
