/*
 * Drives the MetConnect storage through MetcalClassic, RunTime and Module1 against the local
 * database, together with the service's Web API run in memory. The constructor writes a metcal.ini
 * that selects MetConnect storage with a unique workstation id, installs it as the shared
 * configuration, clears the static command and storage state and configures the backend. Dispose
 * resets those statics again, along with the mobile handler and MetCalConfiguration's cached
 * instance, so no test sees another's state. The Services handler answers the two service URLs in
 * the ini: the server over the test database and the local one over its own schema.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MetCalConfigurationLib;
using Metcal.Mobile;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Enums;
using Xunit;
using Fips = Selmetra.Calibration.Encryption.FIPS.Encryption;

namespace Metcal.Tests
{
    /// <summary>
    /// The jobs behind the MetConnect backend's log-on (the log-on itself is refused: no licence is valid), as the
    /// program calls them: MetcalClassic and RunTime over Module1 and the storage Module1.mcs() hands out for
    /// Storage=MetConnect, working on the test database.
    /// </summary>
    [Collection("MetcalConfigurationManager")]
    public class MetConnectStorageTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "metcal-mc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The workstation id is unique to this instance, so configuration files stored under it
        /// cannot clash with rows left by other runs.
        /// </summary>
        private readonly string _workstation = "WS-" + Guid.NewGuid().ToString("N");
        private readonly MetcalClassic _app;

        public MetConnectStorageTests()
        {
            Directory.CreateDirectory(_dir);
            // This is the content that RetrieveConfigFiles must restore in the config-file test.
            File.WriteAllText(Path.Combine(_dir, "instruments.ini"), "[devices]\n");
            string metcalIni = Path.Combine(_dir, "metcal.ini");
            // config points at instruments.ini, the file that config-file storage saves and
            // restores. metconnect_url and local_service_uri name the hosts server and local,
            // which Services tells apart.
            File.WriteAllText(metcalIni, $"[Startup]\nshared_directory={_dir}\nstorage=MetConnect\nmetconnect_url=http://server/\nworkstation_id={_workstation}\n"
                + $"config={_dir}/instruments.ini\n[Mobile]\nlocal_service_uri=http://local/\nbatch_size=10\n");
            var mcm = new MetcalConfigurationManager(metcalIni);
            Assert.True(mcm.LoadSettings());
            // Installed before the application object is built and the backend is configured, so
            // both read this ini.
            MetcalConfigurationManager.Instance = mcm;
            Cmd.Clear();
            // Cleared so that storage from an earlier test is not reused.
            McRegistry.MetcalStorage = null;
            _app = new MetcalClassic(new CommandRunner(new Caliburn.Micro.EventAggregator()), null);
            Assert.Equal(1, Module1.db_configureBackend());
        }

        public void Dispose()
        {
            _app.Dispose();
            McRegistry.MetcalStorage = null;
            Module1.setMetConnect(false);
            MetConnectMobile.Handler = null;
            // Cleared by reflection because the field is private, so the next GetInstance builds a
            // fresh instance.
            typeof(MetCalConfiguration).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Directory.Delete(_dir, true);
        }

        private Guid AddUser(string name, string password)
        {
            Guid id = Guid.NewGuid();
            // Hashed with Fips.HashPassword and the account's own id, the form that sign-in
            // accepts, as the tests below show.
            Assert.True(_app.AddUpdateUserAccount(new UserAccount { ID = id, UserName = name, FirstName = "Ada", LastName = "Byron", PasswordHash = Fips.HashPassword(password, id) }, false));
            return id;
        }

        [Fact]
        public void Users_AnAddedUserIsListedAndSignsInWithItsPasswordOnly()
        {
            string name = "ada-" + Guid.NewGuid().ToString("N");
            Guid id = AddUser(name, "s3cret");
            Assert.Contains(_app.GetAllUserAccounts(false, false), u => u.ID == id && u.UserName == name);

            // The log-on signs in and then finds no valid licence: it is refused and signed out.
            Assert.False(_app.LogOn($"-u {name} -p s3cret"));
            Assert.Null(_app.GetCurrentUserName());

            var storage = Module1.mcs();
            Assert.False(storage.SignIn(name, "other"));
            // User names match regardless of case.
            Assert.True(storage.SignIn(name.ToUpperInvariant(), "s3cret"));
            Assert.Equal(name, _app.GetCurrentUserName());
            // The full name is the first and last name joined by a space.
            Assert.Equal("Ada Byron", storage.UserFullName);
            storage.SignOut();
            Assert.Null(_app.GetCurrentUserName());

            // Changing the password (as the change-password dialog does), a name taken twice, a deleted user.
            var account = _app.GetUserAccount(id);
            account.PasswordHash = Fips.HashPassword("n3w", id);
            // Saving the account with a new hash changes the password: the old one now fails and
            // the new one works.
            Assert.True(_app.AddUpdateUserAccount(account, false));
            Assert.False(storage.SignIn(name, "s3cret"));
            Assert.True(storage.SignIn(name, "n3w"));
            // A second account under a name that is already taken is refused.
            Assert.False(_app.AddUpdateUserAccount(new UserAccount { ID = Guid.NewGuid(), UserName = name, FirstName = "B", LastName = "C" }, true));
            Assert.True(_app.DeleteUserAccount(id));
            Assert.DoesNotContain(_app.GetAllUserAccounts(true, false), u => u.ID == id);
            // A deleted user can no longer sign in, and it is missing from the list even with true
            // as the first argument.
            Assert.False(storage.SignIn(name, "n3w"));
        }

        [Fact]
        public void Groups_AMemberOfAGroupWithAPermissionHasThatRight()
        {
            string name = "bob-" + Guid.NewGuid().ToString("N");
            Guid user = AddUser(name, "pw"), group = Guid.NewGuid(), item = Guid.NewGuid();
            // A permission item with Security as its model and its name in cField, which
            // GetAllPermissionsForGroup reports as Name.
            Database.Insert("ucidata", new { nUCIDataUID = item, cModel = "Security", cField = "Run Editor" });

            Assert.True(_app.AddSecurityGroup("Group " + group, group));
            Assert.Contains(_app.GetAllSecurityGroups(true), g => g.ID == group && g.GroupName == "Group " + group);
            Assert.True(_app.AddUserToSecurityGroup(group, user, true));
            Assert.Contains(_app.GetAllMembersForSecurityGroup(group), u => u.ID == user);
            Assert.Contains(_app.GetAllGroupsForUser(user), g => g.ID == group && g.IsMember);
            // The new item is listed for the group but stays inactive until SetPermissionForGroup
            // turns it on.
            Assert.Contains(_app.GetAllPermissionsForGroup(group), p => p.ID == item && !p.IsActive);
            Assert.True(_app.SetPermissionForGroup(group, item, true));
            Assert.Contains(_app.GetAllPermissionsForGroup(group), p => p.ID == item && p.IsActive && p.Name == "Run Editor");
            // An unknown permission id or group id makes these calls return false.
            Assert.False(_app.SetPermissionForGroup(group, Guid.NewGuid(), true));
            Assert.False(_app.AddUserToSecurityGroup(Guid.NewGuid(), user, true));

            // The signed-in member's rights, as the permissions (010) read them.
            Assert.True(Module1.mcs().SignIn(name, "pw"));
            // Returns the signed-in user's active permission names, here only Run Editor.
            Assert.Equal("Run Editor", RunTime.GetSecurityConfiguration());
            // Drops the cached instance so that GetInstance rebuilds it while this user is signed
            // in.
            typeof(MetCalConfiguration).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.True(MetCalConfiguration.GetInstance().IsEnabled(SecurableItem.RUNEDITOR));
            // Export was never granted.
            Assert.False(MetCalConfiguration.GetInstance().IsEnabled(SecurableItem.RUNEXPORT));

            Assert.True(_app.RemoveUserFromSecurityGroup(group, user));
            Assert.Empty(_app.GetAllMembersForSecurityGroup(group));
            Assert.True(_app.DeleteSecurityGroup(group));
            Assert.DoesNotContain(_app.GetAllSecurityGroups(true), g => g.ID == group);
        }

        [Fact]
        public void Licences_ForceReleaseFreesTheSeatsAWorkstationHolds()
        {
            string workstation = "PC-" + Guid.NewGuid().ToString("N");
            // A seat in use at a workstation of its own.
            Database.Insert("licensedetails", new { nLicenseDetailUID = Guid.NewGuid(), nUserUID = Guid.NewGuid(), cWorkstation = workstation, cStatus = "LICENSE_IN_USE", tLoginTime = DateTime.UtcNow, nUseCount = 1 });

            Assert.Contains(_app.GetAllLicensesInUse(), l => l.Workstation == workstation);
            Assert.True(_app.GetLicensesInUseCount() >= 1);
            // The total counts rows of the licenses table that are active and not deleted.
            Assert.Equal(Convert.ToInt32(Database.Scalar("SELECT count(*) FROM licenses WHERE ldeleted = 0 AND lactive <> 0")), _app.GetTotalLicenseCount());
            Assert.InRange(_app.GetAvailableLicenseCount(), 0, _app.GetTotalLicenseCount());

            Assert.True(_app.ForceReleaseLicense(workstation));
            Assert.DoesNotContain(_app.GetAllLicensesInUse(), l => l.Workstation == workstation);
            // Nothing is held any more, so a second release returns false.
            Assert.False(_app.ForceReleaseLicense(workstation));
        }

        [Fact]
        public void ConfigFiles_AreStoredListedDownloadedWithTheSystemDefaultAndDeleted()
        {
            string computer = "PC-" + Guid.NewGuid().ToString("N"), instruments = Path.Combine(_dir, "instruments.ini");
            // Stores the configuration files under the workstation and the computer. The list is
            // keyed workstation_computer and keeps the notes.
            Assert.Equal(1, RunTime.PersistConfigFiles(computer, _workstation, "bench 3"));
            Assert.Equal("bench 3", RunTime.GetWorkstationConfigfilesList()[_workstation + "_" + computer].Notes);

            // The local file is changed so that the retrieval below must overwrite it.
            File.WriteAllText(instruments, "changed");
            Guid setting = Guid.NewGuid();
            // A system default set to '1' under this property, which GetSystemDefaults reports by
            // property name.
            Database.Scalar("INSERT INTO systemdefaults (nsystemdefaultuid, cproperty, cvalue, lactive, ldeleted) VALUES (@p0, @p1, '1', 1, 0)",
                setting, "Download config files from database on startup");
            try
            {
                Assert.Equal("1", Module1.mcs().GetSystemDefaults()["Download config files from database on startup"]);
                Assert.Equal(1, RunTime.RetrieveConfigFiles(computer, _workstation, false, false));
            }
            finally
            {
                // Removed in finally so that the setting does not reach other tests, even when an
                // assertion fails.
                Database.Scalar("DELETE FROM systemdefaults WHERE nsystemdefaultuid = @p0", setting);
            }
            // The file is restored to what was stored, not to the changed text.
            Assert.Equal("[devices]\n", File.ReadAllText(instruments));

            Assert.Equal(0, RunTime.DeleteConfigurationFiles(computer, _workstation));
            Assert.False(RunTime.GetWorkstationConfigfilesList().ContainsKey(_workstation + "_" + computer));
            // With nothing stored any more, retrieval returns -1.
            Assert.Equal(-1, RunTime.RetrieveConfigFiles(computer, _workstation, true, false));
        }

        [Fact]
        public void GetAsset_FindsTheAssetByNumberWithItsRecall()
        {
            string number = "A-" + Guid.NewGuid().ToString("N");
            Guid asset = Guid.NewGuid();
            Database.Insert("assets", new { nAssetUID = asset, nFacilityUID = Guid.Empty, nTypeUID = Guid.NewGuid(), cBarcode = number, cModelNumber = "8846A", cSerialNumber = "SN-1" });
            // The interval "12" with unit "m" is shown as "12 Months".
            Database.Insert("assetservices", new { nAssetServiceUID = Guid.NewGuid(), nAssetUID = asset, nServiceTypeUID = Guid.Empty, cInterval = "12", cIntervalUOM = "m", tNextMaintDate = DateTime.Today.AddDays(30) });

            Assert.True(_app.SetSelectedAsset(number));
            Assert.Equal(new[] { number, "8846A", "SN-1", "12 Months" }, new[] { _app.SelectedAsset.Number, _app.SelectedAsset.Model, _app.SelectedAsset.SerialNumber, _app.SelectedAsset.Interval });
            // An unknown number selects nothing and returns false.
            Assert.False(_app.SetSelectedAsset("missing-" + number));
        }

        [Fact]
        public void DownloadPxe_KeepsTheServedFileOnlyWhenItsHashMatches()
        {
            byte[] served = Encoding.UTF8.GetBytes("pxe " + Guid.NewGuid());
            // Port 0 lets the system pick a free port. The probe listener is then stopped so that
            // HttpListener can take the port.
            var port = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string prefix = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                // Answers every request with the same bytes until the listener is closed.
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        var context = listener.GetContext();
                        context.Response.OutputStream.Write(served, 0, served.Length);
                        context.Response.Close();
                    }
                });
                string name = "proc-" + Guid.NewGuid().ToString("N") + ".pxe", url = prefix + name, file = Path.Combine(Path.GetTempPath(), name);
                File.WriteAllBytes(Path.Combine(_dir, name), served);
                // The expected hash is taken from a copy of the served bytes.
                string hash = Fips.ComputeHashForFile(Path.Combine(_dir, name));

                // A hash that does not match gives null and leaves no file in the temp folder.
                Assert.Null(Module1.mcs().DownloadPxeToTempFile(url, Fips.Hash("another file")).Result);
                Assert.False(File.Exists(file));
                // A matching hash keeps the download in the temp folder under the URL's file name
                // and returns its path.
                Assert.Equal(file, Module1.mcs().DownloadPxeToTempFile(url, hash).Result);
                Assert.Equal(served, File.ReadAllBytes(file));
                File.Delete(file);
            }
        }

        [Fact]
        public void Mobile_CheckOutCopiesTheServerToTheLocalServiceAndCheckInCopiesChangesBack()
        {
            Guid sheet = Guid.NewGuid();
            using (var client = Database.ServiceClient())
            {
                // One call sheet as JSON, posted straight to the server's Upload API so that it
                // exists only on the server.
                string row = $"[{{\"nCallSheetUID\":\"{sheet}\",\"cCallSheetNumber\":\"CS-1\",\"tUpdateTime\":\"{DateTime.UtcNow:o}\"}}]";
                Assert.Equal(HttpStatusCode.OK, client.PostAsync("api/Mobile/Upload/CallSheets", new StringContent(row, Encoding.UTF8, "application/json")).Result.StatusCode);
            }

            using (var services = new Services(_dir))
            {
                MetConnectMobile.Handler = services;
                // Check-in before any check-out fails.
                Assert.False(_app.MobileCheckIn());
                Assert.True(_app.MobileCheckOut());
                Assert.True(RunTime.IsMobileWorkstation);
                Assert.Equal("CS-1", Database.Scalar($"SELECT ccallsheetnumber FROM {services.Schema}.callsheets WHERE ncallsheetuid = @p0", sheet));
                // A second check-out while already checked out fails.
                Assert.False(_app.MobileCheckOut());

                // Work on the mobile workstation changes the local row; check-in takes it to the server.
                Database.Scalar($"UPDATE {services.Schema}.callsheets SET ccallsheetnumber = 'CS-1 done', tupdatetime = @p1 WHERE ncallsheetuid = @p0", sheet, DateTime.UtcNow);
                Assert.True(_app.MobileCheckIn());
                // Check-in also ends the mobile state.
                Assert.False(RunTime.IsMobileWorkstation);
                Assert.Equal("CS-1 done", Database.Scalar("SELECT ccallsheetnumber FROM callsheets WHERE ncallsheetuid = @p0", sheet));
            }
        }

        /// <summary>
        /// The service in memory twice: "http://server/" over the test database, "http://local/" (a mobile
        /// workstation's) in its own application domain over a copy of its tables in a schema of its own.
        /// </summary>
        private sealed class Services : HttpMessageHandler
        {
            private readonly ServiceHost _server = new ServiceHost();
            private readonly ServiceHost _local;
            private readonly AppDomain _domain;

            public Services(string dir)
            {
                // A schema unique to this instance, filled with empty copies of every dbo table.
                // LIKE with INCLUDING ALL copies columns, defaults, constraints and indexes but no
                // rows.
                Schema = "mobile_" + Guid.NewGuid().ToString("N");
                Database.Scalar($"DO $$ DECLARE t text; BEGIN CREATE SCHEMA {Schema}; FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'dbo' LOOP "
                    + $"EXECUTE format('CREATE TABLE {Schema}.%I (LIKE dbo.%I INCLUDING ALL)', t, t); END LOOP; END $$");
                string config = Path.Combine(dir, "local.config");
                // The copied configuration puts the new schema first on the search path, so the
                // local service uses its own tables and reaches dbo only for what is not there.
                File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("Search Path=dbo", $"Search Path={Schema},dbo"));
                // A separate application domain is needed because the configuration file is set
                // per domain.
                _domain = AppDomain.CreateDomain("local service", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                // ServiceHost derives from MarshalByRefObject, so this is a proxy and its calls
                // run inside the local domain.
                _local = (ServiceHost)_domain.CreateInstanceAndUnwrap(typeof(ServiceHost).Assembly.FullName, typeof(ServiceHost).FullName);
                // Its log file is the one this domain's service writes, and one process can't open it twice.
                _local.StopLogging();
            }

            public string Schema { get; }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Only the host decides which service answers. The body is passed as text because
                // strings and tuples can cross the domain boundary, while HTTP message objects
                // cannot.
                var answer = (request.RequestUri.Host == "local" ? _local : _server).Send(request.Method.Method, request.RequestUri.PathAndQuery, request.Content?.ReadAsStringAsync().Result);
                return Task.FromResult(new HttpResponseMessage((HttpStatusCode)answer.Item1) { Content = new StringContent(answer.Item2) });
            }

            protected override void Dispose(bool disposing)
            {
                // Unloads the local domain, then drops the schema together with all its tables.
                AppDomain.Unload(_domain);
                Database.Scalar($"DROP SCHEMA {Schema} CASCADE");
                base.Dispose(disposing);
            }
        }

        /// <summary>The service's Web API in memory, over the database of its application domain's configuration.</summary>
        public class ServiceHost : MarshalByRefObject
        {
            /// <summary>
            /// Created in the domain that the host lives in, so Database's static connection string
            /// and the service both come from that domain's configuration.
            /// </summary>
            private readonly HttpClient _client = Database.ServiceClient();

            public void StopLogging() => MetConnectService.McsLogger.Enabled = false;

            public Tuple<int, string> Send(string method, string pathAndQuery, string body)
            {
                var request = new HttpRequestMessage(new HttpMethod(method), pathAndQuery) { Content = body == null ? null : new StringContent(body, Encoding.UTF8, "application/json") };
                var response = _client.SendAsync(request).Result;
                // A response without content yields an empty body string.
                return Tuple.Create((int)response.StatusCode, response.Content?.ReadAsStringAsync().Result ?? string.Empty);
            }
        }
    }
}
