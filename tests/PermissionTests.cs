using System;
using System.Reflection;
using MetCalConfigurationLib;
using MetConnect.Storage;
using Metcal.Storage;
using Metteam.Storage;
using Newtonsoft.Json;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Enums;
using Xunit;

namespace Metcal.Tests
{
    /// <summary>
    /// The permissions (010) as the program asks them: MetCalConfiguration reads the signed-in user's
    /// rights through RunTime.GetSecurityConfiguration, from the storage that Module1.mcs() hands out.
    /// </summary>
    [Collection("MetcalConfigurationManager")]
    public class PermissionTests : IDisposable
    {
        // The storages of the two backends as their sign-in leaves them (SecurityConfig filled).
        private class SignedInMetteamStorage : MtsMetcalStorage, IMetcalStorage
        {
            public SignedInMetteamStorage(string securityConfig) : base("http://localhost/metteam") { SecurityConfig = securityConfig; }
            public new string SecurityConfig { get; }
        }

        private class SignedInMetConnectStorage : MetConnectStorage, IMetcalStorage
        {
            public SignedInMetConnectStorage(string securityConfig) : base("http://localhost/metconnect") { SecurityConfig = securityConfig; }
            public new string SecurityConfig { get; }
        }

        // Chooses the backend and hands in its storage; the permissions are asked afresh, as at a
        // program start (MetCalConfiguration picks its reader once, at the first question).
        private static MetCalConfiguration SignIn(bool metTeam, IMetcalStorage storage)
        {
            typeof(MetCalConfiguration).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Module1.setMetTeam(metTeam);
            Module1.setMetConnect(!metTeam);
            McRegistry.MetcalStorage = storage;
            return MetCalConfiguration.GetInstance();
        }

        public void Dispose()
        {
            SignIn(false, null);
            Module1.setMetConnect(false);
        }

        [Fact]
        public void MetTeam_GrantsTheListedFlagsAndRefusesTheRest()
        {
            var config = SignIn(true, new SignedInMetteamStorage(
                "[{\"cField\":\"run_editor\",\"lEnabled\":true,\"lVisible\":true},{\"cField\":\"CONFIGURE_SAFETY\",\"lEnabled\":false,\"lVisible\":true}]"));

            Assert.True(config.IsVisible(SecurableItem.RUNEDITOR));
            Assert.True(config.IsEnabled(SecurableItem.RUNEDITOR));
            Assert.True(config.IsVisible(SecurableItem.CONFIGURESAFETY));
            Assert.False(config.IsEnabled(SecurableItem.CONFIGURESAFETY));
            // Not listed: refused.
            Assert.False(config.IsVisible(SecurableItem.RUNTEST));
            Assert.False(config.IsEnabled(SecurableItem.RUNTEST));
            // Fixed items: the editor settings always, the user management never.
            Assert.True(config.IsEnabled(SecurableItem.CONFIGUREEDITOR));
            Assert.False(config.IsVisible(SecurableItem.MANAGEUSERSVIEW));
        }

        [Fact]
        public void MetTeam_MalformedConfigurationThrowsOnceThenRefusesAll()
        {
            var config = SignIn(true, new SignedInMetteamStorage("[{\"cField\":\"RUN_EDITOR\","));

            Assert.ThrowsAny<JsonException>(() => config.IsVisible(SecurableItem.RUNEDITOR));
            Assert.False(config.IsVisible(SecurableItem.RUNEDITOR));
        }

        [Fact]
        public void MetConnect_GrantsListedRightsButNotAfterABlankAfterTheComma()
        {
            var config = SignIn(false, new SignedInMetConnectStorage("Run Editor,Configured Instruments, Run Procedure"));

            Assert.True(config.IsVisible(SecurableItem.RUNEDITOR));
            Assert.True(config.IsEnabled(SecurableItem.RUNEDITOR));
            Assert.True(config.IsEnabled(SecurableItem.CONFIGUREINSTRUMENTS));
            Assert.False(config.IsVisible(SecurableItem.RUNTEST));
            Assert.False(config.IsEnabled(SecurableItem.RUNTEST));
            // A settings page not granted is shown but disabled.
            Assert.True(config.IsVisible(SecurableItem.CONFIGURESAFETY));
            Assert.False(config.IsEnabled(SecurableItem.CONFIGURESAFETY));
        }

        [Fact]
        public void ResetPermissions_RereadsTheRightsWithTheReaderChosenFirst()
        {
            var config = SignIn(false, new SignedInMetConnectStorage("Run Editor"));
            Assert.True(config.IsEnabled(SecurableItem.RUNEDITOR));

            // Another user signs in: the rights read first stay until they are reset.
            McRegistry.MetcalStorage = new SignedInMetConnectStorage("Export Data");
            Assert.False(config.IsEnabled(SecurableItem.RUNEXPORT));
            config.ResetPermissions();
            Assert.True(config.IsEnabled(SecurableItem.RUNEXPORT));
            Assert.False(config.IsEnabled(SecurableItem.RUNEDITOR));

            // A later change of backend keeps the MetConnect reader, which finds no right in the Metteam backend's list.
            Module1.setMetTeam(true);
            McRegistry.MetcalStorage = new SignedInMetteamStorage("[{\"cField\":\"RUN_EXPORT\",\"lEnabled\":true,\"lVisible\":true}]");
            config.ResetPermissions();
            Assert.False(config.IsEnabled(SecurableItem.RUNEXPORT));
        }
    }
}
