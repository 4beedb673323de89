/*
 * Carries a user's application license and subscription profile as a data contract and derives the
 * texts and CSS classes a profile page shows. Remaining days come from
 * GetRemainingDaysToExpiration, which counts calendar days against today's UTC date and can go
 * negative. Most status branches test that sign to separate an active license from an expired one.
 * SubscriptionType decides the standard-versus-premium texts. OrderType decides whether the
 * license is billed as a recurring subscription. CommonConstants.NewSiteEnabled switches between
 * the old and new plan-name formats.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [DataContract]
    public class MyProfileDto
    {
        /// <summary>
        /// Starts with an empty price list, so SubscriptionPrices is not null unless a caller or
        /// the serializer sets it.
        /// </summary>
        public MyProfileDto()
        {
            SubscriptionPrices = new List<SubscriptionPriceDto>();
        }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public String Email { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }


        [DataMember]
        public LicenseType LicenseType { get; set; }


        [DataMember]
        public NewSubscriptionType? NewSubscriptionType { get; set; }


        [DataMember]
        public bool IsEnabled { get; set; }

        public bool ShouldShowCancelFreeTrial
        {
            get { return ExpirationDate.HasValue && LicenseType == LicenseType.FreeTrial; }
        }

        /// <summary>
        /// Limited to full licenses paid through one of three order types. CCNewPayment counts
        /// here, but HasCurrentSubscription does not count it.
        /// </summary>
        public bool ShouldShowCancelRenew
        {
            get { return ExpirationDate.HasValue && LicenseType == LicenseType.Full && (OrderType == OrderType.SubscriptionPayment || OrderType == OrderType.CCSubscriptionPayment || OrderType == OrderType.CCNewPayment); }
        }

        public bool HasCurrentSubscription
        {
            // Requires both an active-looking license type and a recurring order type. A full
            // license paid some other way counts as prepaid.
            get { return LicenseType != LicenseType.NotActivated && LicenseType != LicenseType.Cancelled && (OrderType == OrderType.SubscriptionPayment || OrderType == OrderType.CCSubscriptionPayment); }
        }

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
        /// Both sides are truncated to dates, so the difference is a whole number of days and the
        /// ceiling changes nothing. Example: expiration on the 3rd with today the 5th gives -2.
        /// </summary>
        private int GetRemainingDaysToExpiration()
        {
            if (!ExpirationDate.HasValue) return 0;

            return (int)Math.Ceiling(ExpirationDate.Value.Date.Subtract(DateTime.UtcNow.Date).TotalDays);
        }

        public string RenewalDate
        {
            get { return ExpirationDate?.Date.ToString(FormatConstants.DateTimeFormat); }
        }

        [DataMember]
        public int TimeUnitNumber { get; set; }

        [DataMember]
        public TimeUnitType TimeUnitType { get; set; }

        [DataMember]
        public OrderType OrderType { get; set; }

        [DataMember]
        public List<SubscriptionPriceDto> SubscriptionPrices { get; set; }

        [DataMember]
        public Guid SubscriptionPriceId { get; set; }

        [DataMember]
        public int NumberOfLicenses { get; set; }

        [DataMember]
        public SubscriptionType SubscriptionType { get; set; }

        [DataMember]
        public bool CreditCardIsEnabled { get; set; }

        [DataMember]
        public string NextPaymentDate { get; set; }

        /// <summary>
        /// Standard plans are the default SubscriptionType value and the Instagram edition. An
        /// upgrade is offered only when there is no recurring subscription.
        /// </summary>
        public bool CanUpgradeToPremiumPlan
        {
            get { return (SubscriptionType == default(SubscriptionType) || SubscriptionType == SubscriptionType.UnlimitedModulesAndInstagramPublishing) && !HasCurrentSubscription; }
        }

        public bool IsStandardPlan
        {
            get { return SubscriptionType == default(SubscriptionType) || SubscriptionType == SubscriptionType.UnlimitedModulesAndInstagramPublishing; }
        }

        public string SubscriptionTypeText
        {
            get
            {

                if (SubscriptionType == default(SubscriptionType))
                {
                    var message = "You currently have a MP Standard Plan.";
                    if (!CanUpgradeToPremiumPlan) return message;
                    return GetUpgradeLicenseMessage(message);
                }

                if (SubscriptionType == SubscriptionType.UnlimitedModulesAndInstagramPublishing)
                {
                    var message = "You currently have a MP Instagram Edition Plan.";
                    if (!CanUpgradeToPremiumPlan) return message;
                    return GetUpgradeLicenseMessage(message);
                }



                // For General plans, TimeUnitNumber is used as the account count. With the new
                // site it is first mapped through SubscriptionPriceDto.GetNewPlanType.
                if (SubscriptionType == SubscriptionType.General)
                {
                    if (!CommonConstants.NewSiteEnabled)
                    {
                        return string.Format("You currently have a {0} accounts Plan.", TimeUnitNumber);
                    }
                    else
                    {
                        return "You currently have a " + SubscriptionPriceDto.GetNewPlanType(TimeUnitNumber) + " accounts Plan.";
                    }

                }
                // Any other SubscriptionType value is treated as the premium plan.
                return "Congratulations you have the MP Premium Plan, enjoy!";
            }
        }

        /// <summary>
        /// Adds to the given plan text either cancel-first instructions, when a recurring
        /// subscription exists, or the upgrade terms.
        /// </summary>
        private string GetUpgradeLicenseMessage(string text)
        {
            if (HasCurrentSubscription)
            {
                return text + " If you want to upgrade to the MP Premium Plan you will need to cancel your current subscription and then click on the Upgrade button.";
            }
            return text + " If you want to upgrade to the MP Premium Plan click on the button below. Once you upgrade to the new plan you wont be able to downgrade to the Standard Plan again. If you have x remaining days until your license expires your remaining days will be reduced in half once you transition to the new plan.(e.g if you have 40 remaining days of your license after you upgrade you will have 20).";
        }

        public string ExpirationText
        {
            get
            {
                // The && binds tighter than ||, so this is expired when a non-activated account is
                // disabled, or when the expiration date is before today. A license that expires
                // today still gets the "0 days" message.
                if (LicenseType == LicenseType.NotActivated && !IsEnabled || this.GetRemainingDaysToExpiration() < 0)
                {

                    return
                    "Your license has expired. You can create a new subscription or extend your license with a direct payment to activate your account.";

                }

                return
                    string.Format("Your current license will end in {0} days. If you want to continue using the app please renew or extend your license before {1}.",
                        RemainingDaysToExpiration, RenewalDate);

            }
        }

        public bool HasDiscount { get; set; }

        public string ShowPayment { get; set; }

        public string BillingDetails { get; set; }

        public bool IsPayPalPayment { get; set; }

        public bool NewPayPalIsEnabled { get; set; }

        public string PlanName
        {
            get { return GetPlanName(); }
        }

        public string LicenseStatusText
        {
            get { return GetLicenseStatusText(); }
        }

        public string LicenseStatusStyle
        {
            get { return GetLicenseStatusStyle(); }
        }

        public string NrPcsText
        {
            get { return this.GetNrPcsText(); }
        }

        public string RemainingDaysStyle
        {
            get { return GetRemainingDaysStyle(); }
        }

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

        private string GetRemainingDaysText()
        {
            var remainingDays = GetRemainingDaysToExpiration();
            if (remainingDays < 1) return "0 days";

            if (remainingDays == 1) return "1 day";

            return remainingDays + " days";

        }

        /// <summary>
        /// Uses the same condition as ExpirationText. The remaining-days figure goes in a span
        /// styled by GetRemainingDaysStyle, and the date is in bold.
        /// </summary>
        private string GetExpirationTextHtml()
        {
            if (LicenseType == LicenseType.NotActivated && !IsEnabled || this.GetRemainingDaysToExpiration() < 0)
            {
                return
                    "Your license has expired. You can create a new subscription or extend your license with a direct payment to activate your account.";
            }

            return
                string.Format(
                    "Your current license will end in <span class='{0}'>{1} days</span>. If you want to continue using the app please renew or extend your license before <b>{2}</b>.",
                    GetRemainingDaysStyle(), RemainingDaysToExpiration, RenewalDate);


        }

        private string GetRemainingDaysStyle()
        {
            // Fewer than 5 clamped days, including expired licenses at 0, gives the "expired"
            // class.
            return RemainingDaysToExpiration >= 5 ? "" : "expired";
        }

        private string GetNrPcsText()
        {
            // Plural only above 1: 1 gives "1 PC", 3 gives "3 PCs" and 0 gives "0 PC".
            return NumberOfLicenses + " PC" + ((NumberOfLicenses > 1) ? "s" : "");
        }

        /// <summary>
        /// Cancelled and failed-payment licenses read "canceled" while the date is today or later
        /// and "expired" once it has passed. Any type not listed falls to "expired".
        /// </summary>
        private string GetLicenseStatusStyle()
        {
            if (LicenseType == LicenseType.Full)
            {
                return "active";
            }

            if (LicenseType == LicenseType.Cancelled)
            {
                if (this.GetRemainingDaysToExpiration() < 0)
                {
                    return "expired";
                }
                return "canceled";
            }

            if (LicenseType == LicenseType.FreeTrial)
            {
                return "canceled";
            }

            if (LicenseType == LicenseType.PaymentFailed)
            {
                if (this.GetRemainingDaysToExpiration() < 0)
                {
                    return "expired";
                }
                return "canceled";
            }

            return "expired";
        }

        private string GetLicenseStatusText()
        {
            if (LicenseType == LicenseType.Full)
            {
                // Recurring billing shows the billing interval from GetUnitText; other full
                // licenses read as prepaid.
                return HasCurrentSubscription
                    ? "ACTIVE. Billed " + GetUnitText()
                    : "ACTIVE. Prepaid License";
            }

            if (LicenseType == LicenseType.Cancelled)
            {
                if (this.GetRemainingDaysToExpiration() < 0)
                {
                    return "EXPIRED. Your subscription is CANCELED";
                }
                return "ACTIVE. Your subscription is CANCELED";
            }

            if (LicenseType == LicenseType.FreeTrial)
            {
                return "FREE Trial";
            }

            if (LicenseType == LicenseType.PaymentFailed)
            {
                if (this.GetRemainingDaysToExpiration() < 0)
                {
                    return "EXPIRED. Your subscription payment has FAILED";
                }
                return "ACTIVE. Your subscription payment has FAILED";
            }

            return "EXPIRED";
        }

        private string GetUnitText()
        {
            // Only 1 is monthly; every other value, including 0, reads as six-monthly.
            return TimeUnitNumber == 1 ? "Monthly" : "Every 6 Months";
        }

        private string GetPlanName()
        {
            // Old format example: TimeUnitNumber 1 with a recurring subscription gives "<accounts>
            // Plan - Monthly Subscription".
            if (!CommonConstants.NewSiteEnabled) return GetNewPlanType() + " Plan - " + GetTimeText();
            // When the value is missing, this assigns Large to the NewSubscriptionType property
            // itself. The change stays on the object and is sent if it is serialized later.
            var type = NewSubscriptionType ?? (NewSubscriptionType = DTO.NewSubscriptionType.Large).Value;
            return SubscriptionPriceDto.GetNewPlanType((int)type) + " Plan - Monthly License";
        }

        private string GetTimeText()
        {
            var text = HasCurrentSubscription ? "Subscription" : "License";

            return TimeUnitNumber == 1 ? ("Monthly " + text) : ("6 Months " + text);
        }

        /// <summary>
        /// A missing subscription type is shown with Medium's numeric value as the account count.
        /// </summary>
        private string GetNewPlanType()
        {
            if (NewSubscriptionType == null)
            {
                return (int)DTO.NewSubscriptionType.Medium + " accounts";
            }
            return ((int)NewSubscriptionType) + " accounts";
        }
    }
}
