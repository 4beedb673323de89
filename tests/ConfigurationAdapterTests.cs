/*
 * Tests of ConfigurationAdapter's two partial pieces against this project's App.config. Some
 * tests change a setting in the loaded appSettings collection, as an edited configuration file
 * would be seen by a running program, and put it back afterwards.
 */
using System;
using System.Configuration;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.DTO.Tests
{
    /// <summary>
    /// Every test here shares the static ConfigurationAdapter and the process's loaded
    /// configuration, which is why the assembly turns off parallel runs. Each test that changes a
    /// setting restores it in finally, so the next test sees App.config's values.
    /// </summary>
    public class ConfigurationAdapterTests
    {
        /// <summary>
        /// Changes a setting in the configuration that Mono's ConfigurationManager has loaded
        /// (its RefreshSection does not read the file again); null removes the key.
        /// </summary>
        private static void SetSetting(string key, string value)
        {
            // Reading the section first makes the manager load its configuration, so the private
            // fields read next are filled in.
            ConfigurationManager.GetSection("appSettings");
            // GetField returns null when no field has this name. The chained call then throws
            // NullReferenceException instead of changing anything.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var settings = ((Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            // Removing first means the key ends with only the new value. With null the key stays
            // absent, matching a setting missing from the file.
            settings.Remove(key);
            if (value != null)
            {
                settings.Add(key, value);
            }
        }

        [Fact]
        public void ReadsTypedSettingsFromBothPieces()
        {
            // SupportSiteEmail is null because App.config gives it no value.
            Assert.True(ConfigurationAdapter.ResetLE);
            Assert.Equal(0.5, ConfigurationAdapter.UniqueImageVariation);
            Assert.Equal("USD", ConfigurationAdapter.CurrencyCode);
            Assert.Equal("pay@localhost", ConfigurationAdapter.Business);
            Assert.Equal("UseDevelopmentStorage=true", ConfigurationAdapter.StorageConnectionString);
            Assert.Null(ConfigurationAdapter.SupportSiteEmail);
        }

        [Fact]
        public void FlagIsFalseWhenAbsentAndThrowsWhenNotABoolean()
        {
            // A flag absent from App.config reads as false. KillEb has a value that is not a
            // boolean, so reading it throws FormatException.
            Assert.False(ConfigurationAdapter.HasNewAccountCreator);
            Assert.False(ConfigurationAdapter.ShowNewGenLE);
            Assert.Throws<FormatException>(() => ConfigurationAdapter.KillEb);
        }

        [Fact]
        public void LimitsTakeTheSettingOrDefaultAndAreCachedAfterTheFirstRead()
        {
            // SendPostFirstCheck 25 comes from App.config. SharePostTotal 120 is the default,
            // since the finally block restores that key as absent.
            Assert.Equal(25, ConfigurationAdapter.SendPostFirstCheck);
            Assert.Equal(260, ConfigurationAdapter.SendPostTotal);
            Assert.Equal(120, ConfigurationAdapter.SharePostTotal);
            Assert.Equal(40, ConfigurationAdapter.SharePostFirstCheck);
            try
            {
                SetSetting("SendPostFirstCheck", "99");
                SetSetting("SharePostTotal", "7");
                // The flag picks up its edit, which shows the edits reach the adapter. The
                // unchanged limits below must therefore come from the cache.
                SetSetting("ShowNewGenLE", "true");
                Assert.True(ConfigurationAdapter.ShowNewGenLE);
                Assert.Equal(25, ConfigurationAdapter.SendPostFirstCheck);
                Assert.Equal(120, ConfigurationAdapter.SharePostTotal);
            }
            finally
            {
                SetSetting("SendPostFirstCheck", "25");
                // SharePostTotal is removed, not set, because it was absent before the test.
                SetSetting("SharePostTotal", null);
                SetSetting("ShowNewGenLE", "false");
            }
        }

        [Fact]
        public void WebApiBaseUrlEndsWithOneSlash()
        {
            // App.config holds the URL without a trailing slash, as restored below, and the
            // adapter adds one. A URL that already ends in a slash gets no second one.
            Assert.Equal("http://localhost/api/", ConfigurationAdapter.WebApiBaseUrl);
            try
            {
                SetSetting("WebApiBaseUrl", "http://localhost/v2/");
                Assert.Equal("http://localhost/v2/", ConfigurationAdapter.WebApiBaseUrl);
            }
            finally
            {
                SetSetting("WebApiBaseUrl", "http://localhost/api");
            }
        }

        [Fact]
        public void StageEnvironmentIsEnabledByTheSettingOrTheField()
        {
            try
            {
                Assert.False(ConfigurationAdapter.StageEnvironmentEnabled);
                ConfigurationAdapter.StageIsEnabled = true;
                Assert.True(ConfigurationAdapter.StageEnvironmentEnabled);
                ConfigurationAdapter.StageIsEnabled = false;
                // Upper-case "TRUE" still enables the stage environment, while the static field is
                // false.
                SetSetting("StageEnabled", "TRUE");
                Assert.True(ConfigurationAdapter.StageEnvironmentEnabled);
            }
            finally
            {
                // The static field outlives this test, so it is reset along with the setting.
                ConfigurationAdapter.StageIsEnabled = false;
                SetSetting("StageEnabled", "false");
            }
        }
    }
}
