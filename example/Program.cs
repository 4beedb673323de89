/*
 * A short example program for the library: it calls the library's real classes on input made
 * here and prints what they return, one block a job. Settings come from App.config beside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Common.DTO.Application;

namespace Common.DTO.Example
{
    public static class Program
    {
        /// <summary>
        /// Main runs its blocks from top to bottom. Along the way it sets process-wide switches:
        /// StageIsEnabled, NewSiteEnabled and the behaviour flag. Each switch stays set for every
        /// later block, so moving a block above the line that sets a switch changes what that block
        /// prints.
        /// </summary>
        public static void Main()
        {
            Console.WriteLine("== ConfigurationAdapter");
            Console.WriteLine("ShowNewGenLE: " + ConfigurationAdapter.ShowNewGenLE + ", KillEb: " + ConfigurationAdapter.KillEb);
            ConfigurationAdapter.StageIsEnabled = true;
            // The label gives the inputs. App.config leaves StageEnabled false, and the static
            // field set just above is enough on its own to make the result true, as
            // ConfigurationAdapterTests also checks.
            Console.WriteLine("StageEnvironmentEnabled (StageEnabled=false, StageIsEnabled=true): " + ConfigurationAdapter.StageEnvironmentEnabled);
            // ConfigurationAdapterTests shows these four limits are read once and then cached. An
            // edit to App.config while the process runs does not change them.
            Console.WriteLine("SendPostFirstCheck: " + ConfigurationAdapter.SendPostFirstCheck + ", SendPostTotal: " + ConfigurationAdapter.SendPostTotal
                + ", SharePostFirstCheck: " + ConfigurationAdapter.SharePostFirstCheck + ", SharePostTotal: " + ConfigurationAdapter.SharePostTotal);
            Console.WriteLine("UniqueImageVariation: " + ConfigurationAdapter.UniqueImageVariation);
            Console.WriteLine("WebApiBaseUrl: " + ConfigurationAdapter.WebApiBaseUrl);
            Console.WriteLine("ApplicationConnectionString: " + ConfigurationAdapter.ApplicationConnectionString);

            Console.WriteLine("== Signer and SHACryptographer");
            // ToString prints a non-empty password as ***, and ComputeHash works on that masked
            // text. So changing only a non-empty password leaves the hash unchanged, while an
            // empty password gives a different hash.
            var request = new ClientRequestDTO { Email = "user@example.com", Password = "secret", ClientVersion = "1.0.0", MachineName = "desk" };
            Console.WriteLine("Request: " + request);
            Console.WriteLine("ComputeHash: " + Signer.ComputeHash(request));
            // An odd-length hex string is padded with a trailing 0 before the pairs are read.
            // "0a1b2" is read as 0a, 1b, 20 and printed as 0A-1B-20.
            Console.WriteLine("PackH(\"0a1b2\"): " + BitConverter.ToString(Signer.PackH("0a1b2")));
            // HMAC-SHA512 of the message keyed with "key", printed as 128 lowercase hex digits.
            Console.WriteLine("GetSignature: " + Signer.GetSignature("key", "The quick brown fox jumps over the lazy dog"));
            // A new 1024-bit key pair is made on each run, and its private part goes to
            // MakeSignData as XML. VerifyData checks against the key built into Signer instead, so
            // this prints False, the case SignerTests asserts.
            using (var keyPair = new RSACryptoServiceProvider(1024))
            {
                var signature = Signer.MakeSignData("licence text", keyPair.ToXmlString(true));
                Console.WriteLine("MakeSignData: " + signature.Length + " bytes; VerifyData against the embedded public key: "
                    + Signer.VerifyData("licence text", signature));
            }
            // SHA-1 of the text, as 40 lowercase hex digits.
            Console.WriteLine("SHACryptographer.Encode(\"abc\"): " + SHACryptographer.Encode("abc"));

            Console.WriteLine("== RandomHelper");
            // The upper bound is inclusive, so 6 can be printed.
            Console.WriteLine("NextInclusive(1, 6): " + RandomHelper.NextInclusive(1, 6));
            Console.WriteLine("NextDouble(2, 3): " + RandomHelper.NextDouble(2, 3));
            // For 10 the result stays between 9 and 11, the range SignerTests checks.
            Console.WriteLine("GetAproximateNumber(10): " + RandomHelper.GetAproximateNumber(10));

            Console.WriteLine("== Profiles");
            // Both switches must be set before the profiles below are read, because their texts
            // and limits are worked out on every read. NewSiteEnabled makes PlanName follow the
            // new plan type, so Large1 reads as a 100 Plan. The behaviour flag raises the free
            // Like Exchange limits for Large plans.
            CommonConstants.NewSiteEnabled = true;
            ApplicationBehaviorProvider.Instance.IsJarvee = true;
            // Traced through ProfileTests: a Full licence with a future date, subscription payment
            // and TimeUnitNumber 1 gives "ACTIVE. Billed Monthly" with style active.
            var full = new MyProfileDto
            {
                LicenseType = LicenseType.Full, ExpirationDate = DateTime.UtcNow.AddDays(20), IsEnabled = true,
                OrderType = OrderType.SubscriptionPayment, TimeUnitNumber = 1, SubscriptionType = SubscriptionType.General,
                NewSubscriptionType = NewSubscriptionType.Large1, NumberOfLicenses = 2
            };
            // A trial gives "FREE Trial", and its style is canceled, not active.
            var trial = new MyProfileDto { LicenseType = LicenseType.FreeTrial, ExpirationDate = DateTime.UtcNow.AddDays(3), IsEnabled = true };
            // A cancelled licence two days past its date gives "EXPIRED. Your subscription is
            // CANCELED" with style expired.
            var expired = new MyProfileDto { LicenseType = LicenseType.Cancelled, ExpirationDate = DateTime.UtcNow.AddDays(-2) };
            foreach (var profile in new[] { full, trial, expired })
            {
                Console.WriteLine(profile.LicenseType + ": " + profile.LicenseStatusText + " [" + profile.LicenseStatusStyle + "] | "
                    + profile.PlanName + " | " + profile.RemainingDaysText + " | " + profile.ExpirationText);
            }
            Console.WriteLine(full.SubscriptionTypeText + " " + full.NrPcsText);
            // The first entry is the premium case: Full, with a subscription and a future date.
            // ProfileTests gives that case int.MaxValue likes, 5000 items and 48 sessions. The
            // other two entries show a trial and a Full licence whose date has passed.
            var likeExchangeProfiles = new[]
            {
                new LikeExchangeProfileDto { LicenseType = LicenseType.Full, SubscriptionType = NewSubscriptionType.Large1, HasSubscription = true, ExpirationDate = DateTime.UtcNow.AddDays(10) },
                new LikeExchangeProfileDto { LicenseType = LicenseType.FreeTrial, SubscriptionType = NewSubscriptionType.Large },
                new LikeExchangeProfileDto { LicenseType = LicenseType.Full, SubscriptionType = NewSubscriptionType.Small, ExpirationDate = DateTime.UtcNow.AddDays(-5) }
            };
            foreach (var profile in likeExchangeProfiles)
            {
                Console.WriteLine("Like Exchange " + profile.LicenseType + ": " + profile.LicenseStatusText + " [" + profile.LicenseStatusStyle + "] | "
                    + profile.PlanName + " | " + profile.MaxLikesPerUrl + " likes, " + profile.MaxItemsPerSession + " items, " + profile.MaxTotalSessions + " sessions");
            }

            Console.WriteLine("== Notifications, modules, results and statistics");
            var notifications = new EmailNotificationsDTO();
            // With every list empty the subject is "Scheduled notifications Status -ALL GOOD.". It
            // is printed again after an entry is added, so the two subjects can be compared.
            Console.WriteLine(notifications.GetSubjectMessage());
            notifications.PostsFailedNotifications.Add("A post failed.");
            Console.WriteLine(notifications.GetSubjectMessage());
            var moduleToBuy = new ModuleToBuy { Name = "Unlimited", Price = 1234.5, Index = 2 };
            // Index 2 prints as "2.". HasLink is false because Link is never set. PriceText
            // follows the current culture, which ContractTests pins to invariant to get
            // "$1,234.50" for this price.
            Console.WriteLine(moduleToBuy.IndexText + " " + moduleToBuy.Name + " " + moduleToBuy.PriceText + ", has link: " + moduleToBuy.HasLink);
            // GetFailure carries the message and leaves IsAuthenticated false.
            var failure = ServerCallResult<string>.GetFailure("Not authenticated");
            Console.WriteLine("GetFailure: " + failure.FailureMessage + ", authenticated: " + failure.IsAuthenticated);
            var statistics = new ClientStatisticsCollection();
            // Stats starts empty, so one entry must be added before Stats[0] is read. Its lists
            // are created on first read, so this prints 1 Fb, 0 Pi, 0 Tw.
            statistics.Stats.Add(new ClientStatistics());
            Console.WriteLine("ClientStatistics lists: " + statistics.Stats[0].AccountsStats.Count + " Fb, "
                + statistics.Stats[0].PiAccountsStats.Count + " Pi, " + statistics.Stats[0].TwAccountsStats.Count + " Tw");

            Console.WriteLine("== Data contracts");
            // The status texts are worked out again from the copy's fields. Matching output
            // therefore shows that the fields these texts need survived the XML round trip.
            var response = RoundTrip(new ClientResponseDTO { LatestJavascriptFileVersion = "2.1", UserDTO = full, LEDTO = likeExchangeProfiles[0] });
            Console.WriteLine("ClientResponseDTO: " + response.LatestJavascriptFileVersion + ", user " + response.UserDTO.LicenseStatusText
                + ", LEDTO " + response.LEDTO.LicenseStatusText);
            // Only Id and Name are set on the module.
            var refresh = RoundTrip(new RefreshDTO { ClientModules = new List<Module> { new Module { Id = Module.unlimitedModuleId, Name = "Unlimited" } } });
            foreach (var module in refresh.ClientModules)
            {
                Console.WriteLine("RefreshDTO module: " + module.Name + " " + module.Id);
            }
        }

        /// <summary>
        /// Writes the value as XML with a serializer built for the static type T, then reads a new
        /// object back from the same bytes.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // WriteObject leaves the stream at its end. Without this rewind ReadObject would
                // start there and find no XML.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
