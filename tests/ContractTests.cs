/*
 * Tests of the data contracts' own rules: the notification subject, module texts, failure
 * results, lazy statistics lists, a DataContractSerializer round trip and the design-by-contract
 * exceptions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using Xunit;

namespace Common.DTO.Tests
{
    /// <summary>
    /// Each test builds its own objects, except the culture test, which restores the thread's
    /// culture in finally.
    /// </summary>
    public class ContractTests
    {
        [Fact]
        public void SubjectSaysAllGoodOnlyWithoutEntries()
        {
            var notifications = new EmailNotificationsDTO();
            Assert.Equal("Scheduled notifications Status -ALL GOOD.", notifications.GetSubjectMessage());
            // An entry in NoMoreSourcesNotifications is enough to switch the subject to the error
            // text.
            notifications.NoMoreSourcesNotifications.Add("No more sources.");
            Assert.Equal("Scheduled notifications Status -ERRORS TO BE ADDRESSED.", notifications.GetSubjectMessage());
        }

        [Fact]
        public void ModuleToBuyTextsAndFailureResult()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // With the invariant culture, the expected price text does not depend on the culture
            // of the machine running the tests.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var module = new ModuleToBuy { Price = 1234.5, Index = 3 };
                Assert.Equal("$1,234.50", module.PriceText);
                Assert.Equal("3.", module.IndexText);
                // HasLink is false when Link is unset but true for an empty Link. Only a Link that
                // was never set counts as no link.
                Assert.False(module.HasLink);
                Assert.True(new ModuleToBuy { Link = "" }.HasLink);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            var failure = ServerCallResult<int>.GetFailure("Banned");
            Assert.Equal("Banned", failure.FailureMessage);
            Assert.False(failure.IsAuthenticated);
        }

        [Fact]
        public void StatisticsListsAreCreatedOnFirstRead()
        {
            var statistics = new ClientStatistics();
            // AccountsStats is created with one entry on first read, while the Pi and Tw lists
            // start empty.
            Assert.Single(statistics.AccountsStats);
            Assert.Empty(statistics.PiAccountsStats);
            Assert.Empty(statistics.TwAccountsStats);
            // Setting the list to null does not stick: the next read creates it again with one
            // entry.
            statistics.AccountsStats = null;
            Assert.Single(statistics.AccountsStats);
            Assert.Empty(new ClientStatisticsCollection().Stats);
        }

        [Fact]
        public void ClientResponseRoundTripsWithUserAndLikeExchangeProfile()
        {
            // The enum values and Amount on both nested profiles are what the XML round trip must
            // carry.
            var response = new ClientResponseDTO
            {
                LatestJavascriptFileVersion = "2.1",
                UserDTO = new MyProfileDto { Email = "a@localhost", LicenseType = LicenseType.PaymentFailed, NewSubscriptionType = NewSubscriptionType.Large2 },
                LEDTO = new LikeExchangeProfileDto { LicenseType = LicenseType.Cancelled, SubscriptionType = NewSubscriptionType.Small, Amount = 9.5 }
            };
            var serializer = new DataContractSerializer(typeof(ClientResponseDTO));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, response);
                stream.Position = 0;
                var copy = (ClientResponseDTO)serializer.ReadObject(stream);
                Assert.Equal("2.1", copy.LatestJavascriptFileVersion);
                Assert.Equal("a@localhost", copy.UserDTO.Email);
                Assert.Equal(LicenseType.PaymentFailed, copy.UserDTO.LicenseType);
                Assert.Equal(NewSubscriptionType.Large2, copy.UserDTO.NewSubscriptionType);
                Assert.Equal(LicenseType.Cancelled, copy.LEDTO.LicenseType);
                Assert.Equal(9.5, copy.LEDTO.Amount);
            }
        }

        [Fact]
        public void ContractExceptionsAreCaughtAsDesignByContractException()
        {
            var inner = new InvalidOperationException();
            // Each of the four exception types is thrown in turn and caught through
            // DesignByContractException. The catch sees the same instance with its inner exception
            // kept.
            Exception[] thrown = { new AssertionException("a", inner), new InvariantException("b", inner), new PreconditionException("c", inner), new PostconditionException("d", inner) };
            foreach (var exception in thrown)
            {
                try
                {
                    throw exception;
                }
                catch (DesignByContractException caught)
                {
                    Assert.Same(exception, caught);
                    Assert.Same(inner, caught.InnerException);
                }
            }
        }
    }
}
