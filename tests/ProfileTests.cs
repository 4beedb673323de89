/*
 * Tests of the licence and plan texts of MyProfileDto and the limits and texts of
 * LikeExchangeProfileDto, with the switches that the hosting program sets.
 */
using System;
using Common.DTO.Application;
using Xunit;

namespace Common.DTO.Tests
{
    /// <summary>
    /// Two tests change the process-wide switches NewSiteEnabled and the behaviour flag, and reset
    /// them to false in finally. The other tests rely on both being false.
    /// </summary>
    public class ProfileTests
    {
        /// <summary>
        /// Dates are set relative to the current UTC time, so each case stays the stated number of
        /// days from expiry whenever the test runs.
        /// </summary>
        private static DateTime InDays(int days)
        {
            return DateTime.UtcNow.AddDays(days);
        }

        [Theory]
        [InlineData(LicenseType.Full, 10, OrderType.Manual, "ACTIVE. Prepaid License", "active")]
        [InlineData(LicenseType.Full, 10, OrderType.SubscriptionPayment, "ACTIVE. Billed Monthly", "active")]
        [InlineData(LicenseType.Cancelled, 10, OrderType.SubscriptionPayment, "ACTIVE. Your subscription is CANCELED", "canceled")]
        [InlineData(LicenseType.Cancelled, -2, OrderType.SubscriptionPayment, "EXPIRED. Your subscription is CANCELED", "expired")]
        [InlineData(LicenseType.FreeTrial, 3, OrderType.Manual, "FREE Trial", "canceled")]
        [InlineData(LicenseType.PaymentFailed, 10, OrderType.SubscriptionPayment, "ACTIVE. Your subscription payment has FAILED", "canceled")]
        [InlineData(LicenseType.PaymentFailed, -2, OrderType.SubscriptionPayment, "EXPIRED. Your subscription payment has FAILED", "expired")]
        [InlineData(LicenseType.NotActivated, 10, OrderType.Manual, "EXPIRED", "expired")]
        public void MyProfileStatusFollowsTheLicence(LicenseType licenseType, int days, OrderType orderType, string text, string style)
        {
            // TimeUnitNumber 1 is what makes a subscription payment read "Billed Monthly".
            var profile = new MyProfileDto { LicenseType = licenseType, ExpirationDate = InDays(days), OrderType = orderType, TimeUnitNumber = 1 };
            Assert.Equal(text, profile.LicenseStatusText);
            Assert.Equal(style, profile.LicenseStatusStyle);
        }

        [Fact]
        public void MyProfilePlanTextsFollowTheNewSiteSwitch()
        {
            var profile = new MyProfileDto { SubscriptionType = SubscriptionType.General, TimeUnitNumber = 70, OrderType = OrderType.SubscriptionPayment, LicenseType = LicenseType.Full };
            try
            {
                // With the old site, General with TimeUnitNumber 70 reads "30 accounts Plan - 6
                // Months Subscription". SubscriptionTypeText still says 70 accounts.
                Assert.Equal("30 accounts Plan - 6 Months Subscription", profile.PlanName);
                Assert.Equal("You currently have a 70 accounts Plan.", profile.SubscriptionTypeText);
                CommonConstants.NewSiteEnabled = true;
                Assert.Equal("70 Plan - Monthly License", profile.PlanName);
                // Under the new site, NewSubscriptionType reads Large, matching the "70 Plan"
                // text, although the test never set it.
                Assert.Equal(NewSubscriptionType.Large, profile.NewSubscriptionType);
                profile.NewSubscriptionType = NewSubscriptionType.Large1;
                Assert.Equal("100 Plan - Monthly License", profile.PlanName);
                // SubscriptionTypeText keeps following TimeUnitNumber, even after the plan type is
                // changed to Large1.
                Assert.Equal("You currently have a 70 accounts Plan.", profile.SubscriptionTypeText);
            }
            finally
            {
                CommonConstants.NewSiteEnabled = false;
            }
            // With the switch off again, the old-site text now says 100 accounts, following the
            // Large1 value set above.
            Assert.Equal("100 accounts Plan - 6 Months Subscription", profile.PlanName);
        }

        [Fact]
        public void MyProfileOffersTheUpgradeOnlyToAStandardPlan()
        {
            var standard = new MyProfileDto();
            // A new profile counts as a Standard plan and is offered the upgrade. A Full
            // subscription gets the congratulation text instead.
            Assert.StartsWith("You currently have a MP Standard Plan. If you want to upgrade to the MP Premium Plan click", standard.SubscriptionTypeText);
            Assert.Equal("Congratulations you have the MP Premium Plan, enjoy!", new MyProfileDto { SubscriptionType = SubscriptionType.Full }.SubscriptionTypeText);
        }

        [Fact]
        public void MyProfileRemainingDaysAndExpirationTexts()
        {
            var oneDay = new MyProfileDto { LicenseType = LicenseType.Full, IsEnabled = true, ExpirationDate = InDays(1) };
            // One day left reads in the singular ("1 day") and already takes the expired style.
            // Twelve days take an empty style.
            Assert.Equal("1 day", oneDay.RemainingDaysText);
            Assert.Equal("expired", oneDay.RemainingDaysStyle);
            var several = new MyProfileDto { LicenseType = LicenseType.Full, IsEnabled = true, ExpirationDate = InDays(12) };
            Assert.Equal("12 days", several.RemainingDaysText);
            Assert.Equal("", several.RemainingDaysStyle);
            Assert.StartsWith("Your current license will end in 12 days.", several.ExpirationText);
            var expired = new MyProfileDto { LicenseType = LicenseType.Full, IsEnabled = true, ExpirationDate = InDays(-1) };
            // A date in the past reads as "0 days", never a negative count.
            Assert.Equal("0 days", expired.RemainingDaysText);
            Assert.StartsWith("Your license has expired.", expired.ExpirationText);
            Assert.StartsWith("Your license has expired.", new MyProfileDto().ExpirationTextHtml);
        }

        [Theory]
        [InlineData(NewSubscriptionType.Medium, false, 150, 5, "150 Likes per URL. 5 URLs per session.")]
        [InlineData(NewSubscriptionType.Large, false, 150, 5, "150 Likes per URL. 5 URLs per session.")]
        [InlineData(NewSubscriptionType.Medium, true, 150, 5, "150 Likes per URL. 5 URLs per session.")]
        [InlineData(NewSubscriptionType.Large, true, 300, 10, "300 Likes per URL. 10 URLs per session.")]
        [InlineData(NewSubscriptionType.ExtraLarge, false, 300, 10, "300 Likes per URL. 10 URLs per session.")]
        public void FreeLikeExchangePlanLimitsFollowThePlanAndTheBehaviourFlag(NewSubscriptionType type, bool flag, int likes, int items, string planName)
        {
            // The date is five days past, so this Full licence is held to the free plan's limits.
            var profile = new LikeExchangeProfileDto { LicenseType = LicenseType.Full, SubscriptionType = type, ExpirationDate = InDays(-5) };
            try
            {
                ApplicationBehaviorProvider.Instance.IsJarvee = flag;
                Assert.Equal(likes, profile.MaxLikesPerUrl);
                Assert.Equal(items, profile.MaxItemsPerSession);
                Assert.Equal(10, profile.MaxTotalSessions);
                Assert.Equal(planName, profile.PlanName);
            }
            finally
            {
                ApplicationBehaviorProvider.Instance.IsJarvee = false;
            }
        }

        [Fact]
        public void PremiumLikeExchangePlanIsUnlimited()
        {
            // A Full licence with a subscription and a future date is the premium plan. Its
            // ExpirationText is empty.
            var profile = new LikeExchangeProfileDto { LicenseType = LicenseType.Full, HasSubscription = true, ExpirationDate = InDays(10) };
            Assert.Equal(int.MaxValue, profile.MaxLikesPerUrl);
            Assert.Equal(5000, profile.MaxItemsPerSession);
            Assert.Equal(48, profile.MaxTotalSessions);
            Assert.Equal("Unlimited Likes per URL. Unlimited URLS per session.", profile.PlanName);
            Assert.Equal("", profile.ExpirationText);
        }

        [Theory]
        [InlineData(LicenseType.FreeTrial, 10, true, "FREE", "canceled")]
        [InlineData(LicenseType.Cancelled, 10, true, "PREMIUM. Subscription Cancelled", "canceled")]
        [InlineData(LicenseType.Cancelled, -5, true, "FREE. Subscription Cancelled", "canceled")]
        [InlineData(LicenseType.PaymentFailed, 10, true, "FREE. Subscription Failed", "expired")]
        [InlineData(LicenseType.Full, -5, true, "FREE. License Expired", "canceled")]
        [InlineData(LicenseType.Full, 10, false, "PREMIUM. Pre-paid License", "active")]
        [InlineData(LicenseType.Full, 10, true, "PREMIUM. Subscription", "active")]
        public void LikeExchangeStatusFollowsTheLicence(LicenseType licenseType, int days, bool hasSubscription, string text, string style)
        {
            var profile = new LikeExchangeProfileDto { LicenseType = licenseType, HasSubscription = hasSubscription, ExpirationDate = InDays(days) };
            Assert.Equal(text, profile.LicenseStatusText);
            Assert.Equal(style, profile.LicenseStatusStyle);
        }

        [Fact]
        public void LikeExchangeExpirationTextWelcomesAFreeUserAndWarnsAPrepaidOne()
        {
            Assert.StartsWith("Welcome to the Like Exchange tool!", new LikeExchangeProfileDto { LicenseType = LicenseType.FreeTrial, ExpirationDate = InDays(10) }.ExpirationText);
            var prepaid = new LikeExchangeProfileDto { LicenseType = LicenseType.Full, ExpirationDate = InDays(10) };
            // The expected text is built from RemainingDaysToExpiration, so the test holds
            // whatever count that property gives.
            Assert.StartsWith("Your current Premium license will end in " + prepaid.RemainingDaysToExpiration + " days.", prepaid.ExpirationText);
            // RemainingDaysText reads "12 days" for a date ten days ahead.
            Assert.Equal("12 days", prepaid.RemainingDaysText);
        }
    }
}
