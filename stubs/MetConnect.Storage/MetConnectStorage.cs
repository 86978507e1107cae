// Stand-in for the MetConnect storage library of the runtime program (not part of this
// repository): the storage that Module1.mcs() hands out for the MetConnect backend. It works on
// the project's own database through 017's metconnectEntities (the connection string of that name
// in the program's configuration): sign-in against the user's stored FIPS password hash, users,
// security groups, members and permissions, the licence seats in use (LicenseDetails), the
// workstation configuration files, the system defaults, assets and the workstation's record.
// As a licence server's stand-in it grants nothing: the licence is never valid or applied, no
// licence data is made, and each active Licenses row counts as one seat (its data is not read).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MetConnectService;
using Metcal.Storage;
using Metteam.Storage;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;
using File = System.IO.File;
using Fips = Selmetra.Calibration.Encryption.FIPS.Encryption;

namespace MetConnect.Storage
{
    public class MetConnectStorage : IMetcalStorage, IDisposable
    {
        /// <summary>The mode of a workstation record while the workstation is checked out.</summary>
        private const string MobileMode = "Mobile";

        private bool? _isMobileWorkstation;

        public MetConnectStorage(string metconnectUrl)
        {
            ServerUrl = metconnectUrl;
        }

        /// <summary>The MetConnect server (the service whose Mobile API check-out and check-in use).</summary>
        internal string ServerUrl { get; }

        /// <summary>Whether the workstation's record (by workstation id) is checked out.</summary>
        public bool IsMobileWorkstation
        {
            get
            {
                if (_isMobileWorkstation == null)
                {
                    _isMobileWorkstation = Run("IsMobileWorkstation", db => IsMobile(FindWorkstation(db)), false);
                }
                return _isMobileWorkstation.Value;
            }
        }

        /// <summary>When the workstation was checked out, while it is; otherwise null.</summary>
        internal DateTime? CheckOutTime => Run("CheckOutTime", db => FindWorkstation(db) is Workstations w && IsMobile(w) ? w.tCheckoutDate : null, null);

        /// <summary>Marks the workstation's record checked out (now) or in; adds the record when missing.</summary>
        internal bool SetCheckedOut(bool checkedOut)
        {
            return Run("SetCheckedOut", db =>
            {
                Workstations record = FindWorkstation(db);
                if (record == null)
                {
                    db.Workstations.Add(record = New(new Workstations { nWorkstationUID = Guid.NewGuid(), cWorkstationName = WorkstationName, cWorkstationId = Environment.MachineName }));
                }
                Changed(record);
                record.cMode = checkedOut ? MobileMode : null;
                record.tCheckoutDate = checkedOut ? record.tUpdateTime : record.tCheckoutDate;
                db.SaveChanges();
                _isMobileWorkstation = checkedOut;
                return true;
            }, false);
        }

        private static string WorkstationName => MetcalConfigurationManager.Instance.WorkstationId;

        private static Workstations FindWorkstation(metconnectEntities db)
        {
            string name = WorkstationName;
            return db.Workstations.Where(w => w.cWorkstationName == name && w.lDeleted == 0).FirstOrDefault();
        }

        private static bool IsMobile(Workstations record) => string.Equals(record?.cMode, MobileMode, StringComparison.OrdinalIgnoreCase);

        public string UserName { get; private set; }
        public string UserFullName { get; private set; }
        public string UserId { get; private set; }
        /// <summary>The fields the user's groups grant, comma separated (as 010's MetConnect reader takes them).</summary>
        public string SecurityConfig { get; private set; }

        private Guid CurrentUser => Guid.TryParse(UserId, out Guid id) ? id : Guid.Empty;

        /// <summary>Signs in an active user whose stored hash is that of the password; no name, no sign-in.</summary>
        public bool SignIn(string userName, string password)
        {
            SignOut();
            if (string.IsNullOrWhiteSpace(userName))
            {
                MCLogger.Log("Sign in: no user name given", LogVerbosity.Normal);
                return false;
            }
            string name = userName.Trim().ToLower();
            return Run("SignIn", db =>
            {
                User user = db.Users.Where(u => u.cUsername.ToLower() == name && u.lDeleted == 0 && u.lActive != 0).ToList()
                    .FirstOrDefault(u => u.cPassword == Fips.HashPassword(password ?? string.Empty, u.nUserUID));
                if (user == null)
                {
                    MCLogger.Log($"Sign in refused for '{userName}'", LogVerbosity.Normal);
                    return false;
                }
                UserId = user.nUserUID.ToString();
                UserName = user.cUsername;
                UserFullName = $"{user.cFirstName} {user.cLastName}".Trim();
                SecurityConfig = string.Join(",", db.GetSecuritySettingsForUser(user.nUserUID).Select(s => s.cField));
                return true;
            }, false);
        }

        public void SignOut()
        {
            UserId = UserName = UserFullName = SecurityConfig = null;
        }

        public IAsset GetAsset(string assetNumber, bool showErrors)
        {
            return assetNumber == null ? null : Run("GetAsset " + assetNumber, db =>
            {
                Asset asset = db.Assets.Where(a => a.cBarcode == assetNumber && a.lDeleted == 0).FirstOrDefault();
                return asset == null ? null : new MtsAsset(asset, db.AssetServices.Where(s => s.nAssetUID == asset.nAssetUID && s.lDeleted == 0 && s.lActive != 0)
                    .ToList().OrderBy(s => s.tNextMaintDate ?? DateTime.MaxValue).FirstOrDefault(), null, null, null);
            }, null, showErrors);
        }

        public IAsset GetAssetByWorkOrder(string workOrderNumber) => null;
        public IList<KeyValuePair<string, string>> GetProceduresForType(string typeUid) => new List<KeyValuePair<string, string>>();
        public string GetProcedureNameByTpdUid(string tpdUid) => null;
        public int GetCalibrationCount(string assetNumber) => 0;
        public List<AssetIntervalInfo> GetAllAssetsIntervalInfo(string instrumentList) => new List<AssetIntervalInfo>();
        public bool SaveAssetIntervalInfo(AssetIntervalInfo assetIntervalInfo) => false;

        /// <summary>The active system defaults, by property name.</summary>
        public IDictionary<string, string> GetSystemDefaults()
        {
            return Run("GetSystemDefaults", db => db.SystemDefaults.Where(d => d.lDeleted == 0 && d.lActive != 0).ToList()
                .Where(d => d.cProperty != null).GroupBy(d => d.cProperty).ToDictionary(g => g.Key, g => g.First().cValue), new Dictionary<string, string>());
        }

        public Task<string> DownloadPxeToTempFile(string url, string hashValue) => MtsMetcalStorage.DownloadToTempFile(url, hashValue);
        public bool DownloadLogFileArchive(string zipDir) => false;

        /// <summary>Adds the user or updates its names, active flag and (when given) password hash; a user name is taken once.</summary>
        public bool AddUpdateUserAccount(UserAccount user, bool silent)
        {
            string name = (user.UserName ?? string.Empty).Trim().ToLower();
            return Run("AddUpdateUserAccount", db =>
            {
                if (db.Users.Where(u => u.cUsername.ToLower() == name && u.lDeleted == 0).ToList().Any(u => u.nUserUID != user.ID))
                {
                    throw new InvalidOperationException($"The user name '{user.UserName}' is taken.");
                }
                User record = db.Users.Where(u => u.nUserUID == user.ID).FirstOrDefault();
                if (record == null)
                {
                    db.Users.Add(record = New(new User { nUserUID = user.ID }));
                }
                Changed(record);
                record.cUsername = user.UserName;
                record.cFirstName = user.FirstName;
                record.cLastName = user.LastName;
                record.cPassword = string.IsNullOrEmpty(user.PasswordHash) ? record.cPassword : user.PasswordHash;
                record.lActive = user.Active ? 1 : 0;
                record.lDeleted = 0;
                db.SaveChanges();
                return true;
            }, false, !silent);
        }

        public bool DeleteUserAccount(Guid id)
        {
            return Run("DeleteUserAccount", db => MarkDeleted(db, db.Users.Where(u => u.nUserUID == id && u.lDeleted == 0).ToList()), false);
        }

        public List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted)
        {
            return Run("GetAllUserAccounts", db => db.Users.ToList().Where(u => (includeDeleted || u.lDeleted == 0) && (includeInactive || u.lActive != 0))
                .OrderBy(u => u.cUsername).Select(MtsMetcalStorage.ToUserAccount).ToList(), new List<UserAccount>());
        }

        public UserAccount GetUserAccount(Guid userId)
        {
            return Run("GetUserAccount", db => db.Users.Where(u => u.nUserUID == userId).ToList().Select(MtsMetcalStorage.ToUserAccount).FirstOrDefault(), null);
        }

        public List<SecurityGroupItem> GetAllSecurityGroups(bool silent)
        {
            return Run("GetAllSecurityGroups", db => db.GetSecurityGroups().Select(g => new SecurityGroupItem { ID = g.nSecurityGroupUID, GroupName = g.cGroupName }).ToList(),
                new List<SecurityGroupItem>(), !silent);
        }

        public List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID)
        {
            return Run("GetAllMembersForSecurityGroup", db => db.GetSecurityMembersForGroup(groupID)
                .Select(m => new UserAccount { ID = m.nUserUID, UserName = m.cUserName, FirstName = m.cFirstName, LastName = m.cLastName }).ToList(), new List<UserAccount>());
        }

        /// <summary>Every security item, active where the group holds it.</summary>
        public List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID)
        {
            return Run("GetAllPermissionsForGroup", db => db.GetSecurityItemsForGroup(groupID)
                .Select(i => new SecurityPermissionItem { ID = i.nUCIDataUID, Name = i.cField, IsActive = i.nSecurityGroupFieldLinkUID != null }).ToList(), new List<SecurityPermissionItem>());
        }

        /// <summary>Every security group, marked where the user is a member.</summary>
        public List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID)
        {
            return Run("GetAllGroupsForUser", db => db.GetSecurityMembershipsForUser(userID)
                .Select(g => new SecurityUserGroupItem { ID = g.nSecurityGroupUID, GroupName = g.cGroupName, IsMember = g.nSecurityGroupMemberUID != null }).ToList(), new List<SecurityUserGroupItem>());
        }

        /// <summary>
        /// Grants (or takes back) a security item to a group; the id is the item's (or the group's
        /// link to it). False for an unknown group or item.
        /// </summary>
        public bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive)
        {
            return Run("SetPermissionForGroup", db =>
            {
                SecurityGroupFieldLinks link = db.SecurityGroupFieldLinks.Where(l => l.nSecurityGroupUID == groupID
                    && (l.nSecurityGroupFieldLinkUID == permissionSecurityLinkID || l.nUCIDataUID == permissionSecurityLinkID)).FirstOrDefault();
                if (link == null)
                {
                    if (FindGroup(db, groupID) == null || !db.GetSecurityItemsForGroup(groupID).Any(i => i.nUCIDataUID == permissionSecurityLinkID))
                    {
                        return false;
                    }
                    db.SecurityGroupFieldLinks.Add(link = New(new SecurityGroupFieldLinks { nSecurityGroupFieldLinkUID = Guid.NewGuid(), nSecurityGroupUID = groupID, nUCIDataUID = permissionSecurityLinkID }));
                }
                Changed(link);
                link.lActive = isActive ? 1 : 0;
                link.lDeleted = 0;
                db.SaveChanges();
                return true;
            }, false);
        }

        private static SecurityGroup FindGroup(metconnectEntities db, Guid groupID)
        {
            return db.SecurityGroups.Where(g => g.nSecurityGroupUID == groupID && g.lDeleted == 0).FirstOrDefault();
        }

        public bool DeleteSecurityGroup(Guid id)
        {
            return Run("DeleteSecurityGroup", db => MarkDeleted(db, db.SecurityGroups.Where(g => g.nSecurityGroupUID == id && g.lDeleted == 0).ToList()), false);
        }

        public bool AddSecurityGroup(string groupName, Guid groupID)
        {
            return !string.IsNullOrWhiteSpace(groupName) && Run("AddSecurityGroup", db =>
            {
                db.SecurityGroups.Add(New(new SecurityGroup { nSecurityGroupUID = groupID, cGroupName = groupName.Trim() }));
                db.SaveChanges();
                return true;
            }, false);
        }

        /// <summary>Adds the membership (again, when it was removed); false for an unknown group or user.</summary>
        public bool AddUserToSecurityGroup(Guid groupID, Guid userID, bool silent)
        {
            return Run("AddUserToSecurityGroup", db =>
            {
                SecurityGroupMember member = db.SecurityGroupMembers.Where(m => m.nSecurityGroupUID == groupID && m.nUserUID == userID).FirstOrDefault();
                if (member == null)
                {
                    if (FindGroup(db, groupID) == null || db.Users.Where(u => u.nUserUID == userID && u.lDeleted == 0).FirstOrDefault() == null)
                    {
                        return false;
                    }
                    db.SecurityGroupMembers.Add(member = New(new SecurityGroupMember { nSecurityGroupMemberUID = Guid.NewGuid(), nSecurityGroupUID = groupID, nUserUID = userID }));
                }
                Changed(member);
                member.lActive = 1;
                member.lDeleted = 0;
                db.SaveChanges();
                return true;
            }, false, !silent);
        }

        public bool RemoveUserFromSecurityGroup(Guid groupID, Guid userID)
        {
            return Run("RemoveUserFromSecurityGroup", db => MarkDeleted(db, db.SecurityGroupMembers
                .Where(m => m.nSecurityGroupUID == groupID && m.nUserUID == userID && m.lDeleted == 0).ToList()), false);
        }

        private static IQueryable<LicenseDetail> Seats(metconnectEntities db) => db.LicenseDetails.Where(l => l.lDeleted == 0);

        public List<LicenseInUse> GetAllLicensesInUse()
        {
            return Run("GetAllLicensesInUse", db => Seats(db).ToList().Select(l => new LicenseInUse { Workstation = l.cWorkstation }).ToList(), new List<LicenseInUse>());
        }

        public int GetTotalLicenseCount()
        {
            return Run("GetTotalLicenseCount", db => db.Licenses.Where(l => l.lDeleted == 0 && l.lActive != 0).Count(), 0);
        }

        public int GetAvailableLicenseCount() => Math.Max(0, GetTotalLicenseCount() - GetLicensesInUseCount(string.Empty));

        /// <summary>The seats in use by the workstation, or by all when none is named.</summary>
        public int GetLicensesInUseCount(string workstation)
        {
            return Run("GetLicensesInUseCount", db => string.IsNullOrEmpty(workstation) ? Seats(db).Count() : Seats(db).Where(l => l.cWorkstation == workstation).Count(), 0);
        }

        public bool ApplyLicenses(string licenseData) => false;

        /// <summary>Frees the seats the workstation holds; false when it holds none.</summary>
        public bool ForceReleaseLicense(string workstation)
        {
            return workstation != null && Run("ForceReleaseLicense", db =>
            {
                var seats = Seats(db).Where(l => l.cWorkstation == workstation).ToList();
                seats.ForEach(l => db.LicenseDetails.Remove(l));
                db.SaveChanges();
                return seats.Count > 0;
            }, false);
        }

        /// <summary>Frees the seats of this computer.</summary>
        public bool ReleaseLicense() => ForceReleaseLicense(Environment.MachineName);

        public string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber) => null;
        public bool IsLicenseStillValid() => false;
        public DateTime GetLicenseExpirationDate() => DateTime.MinValue;
        public bool IsLicenseExpired() => true;

        private static ConfigFile FindConfigFile(metconnectEntities db, string filePath, string computerName, string friendlyName)
        {
            string name = Path.GetFileName(filePath);
            return ConfigFiles(db, computerName, friendlyName).FirstOrDefault(c => string.Equals(c.cFileName, name, StringComparison.OrdinalIgnoreCase));
        }

        private static List<ConfigFile> ConfigFiles(metconnectEntities db, string computerName, string friendlyName)
        {
            return db.ConfigFiles.Where(c => c.cComputerName == computerName && c.cWorkstationName == friendlyName && c.lDeleted == 0).ToList();
        }

        /// <summary>Stores the file's content with its hash and the notes (one record per file name and workstation).</summary>
        public bool UploadConfigFile(string filePath, string computerName, string friendlyName, string notes)
        {
            return Run("UploadConfigFile " + filePath, db =>
            {
                ConfigFile record = FindConfigFile(db, filePath, computerName, friendlyName);
                if (record == null)
                {
                    string name = Path.GetFileName(filePath);
                    db.ConfigFiles.Add(record = New(new ConfigFile { nConfigFileUID = Guid.NewGuid(), cFileName = name, cFileType = Path.GetExtension(name).TrimStart('.'), cComputerName = computerName, cWorkstationName = friendlyName }));
                }
                Changed(record);
                record.iFile = File.ReadAllBytes(filePath);
                record.cMd5 = Fips.ComputeHash(record.iFile);
                record.mNotes = notes;
                db.SaveChanges();
                return true;
            }, false);
        }

        public object DownloadConfigFile(string filePath, string computerName, string friendlyName, bool notesOnly)
        {
            return Run("DownloadConfigFile " + filePath, db =>
            {
                ConfigFile record = FindConfigFile(db, filePath, computerName, friendlyName);
                if (record != null && !notesOnly)
                {
                    File.WriteAllBytes(filePath, record.iFile ?? new byte[0]);
                }
                return record;
            }, null);
        }

        public IDictionary<string, ConfigFileItem> GetWorkstationConfigFileList(bool activeOnly)
        {
            return Run("GetWorkstationConfigFileList", db => db.ConfigFiles.Where(c => c.lDeleted == 0).ToList().Where(c => !activeOnly || c.lActive != 0)
                .GroupBy(c => (c.cWorkstationName ?? string.Empty) + "_" + c.cComputerName)
                .ToDictionary(g => g.Key, g => new ConfigFileItem { ComputerName = g.First().cComputerName, WorkstationName = g.First().cWorkstationName ?? string.Empty, Notes = g.Select(c => c.mNotes).FirstOrDefault(n => !string.IsNullOrEmpty(n)) }),
                new Dictionary<string, ConfigFileItem>());
        }

        public bool DeleteConfigFiles(string computerName, string friendlyName)
        {
            return Run("DeleteConfigFiles", db =>
            {
                MarkDeleted(db, ConfigFiles(db, computerName, friendlyName));
                return true;
            }, false);
        }

        public void Dispose() { }

        /// <summary>Runs the work on a new context; on an error logs it (and shows it when asked) and answers the fallback.</summary>
        private static T Run<T>(string what, Func<metconnectEntities, T> work, T fallback, bool showErrors = false)
        {
            try
            {
                using (var db = new metconnectEntities())
                {
                    db.Configuration.ProxyCreationEnabled = false;
                    return work(db);
                }
            }
            catch (Exception e)
            {
                MCLogger.Log($"{what} failed", LogVerbosity.Normal);
                MCLogger.Log(e, true);
                if (showErrors)
                {
                    ShowError(e.Message);
                }
                return fallback;
            }
        }

        /// <summary>A method of its own, so that only showing an error loads WPF (which Mono lacks).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowError(string message) => MCMessageBox.ShowErrorDialog(message, WindowHelper.MainWindow);

        /// <summary>A new record: active, approved, added now by the signed-in user.</summary>
        private T New<T>(T record)
        {
            foreach (var value in new Dictionary<string, object> { ["lActive"] = 1, ["lApproved"] = 1, ["lAdded"] = 1, ["nAddUserUID"] = CurrentUser, ["tAddTime"] = DateTime.UtcNow, ["tMobileTime"] = DateTime.UtcNow })
            {
                typeof(T).GetProperty(value.Key).SetValue(record, value.Value);
            }
            Changed(record);
            return record;
        }

        /// <summary>Stamps the record updated now by the signed-in user (what the Mobile API's downloads go by).</summary>
        private void Changed(object record)
        {
            record.GetType().GetProperty("tUpdateTime").SetValue(record, DateTime.UtcNow);
            record.GetType().GetProperty("nUpdateUserUID").SetValue(record, CurrentUser);
        }

        /// <summary>Marks the records deleted (records are kept); false when there is none.</summary>
        private bool MarkDeleted(metconnectEntities db, IEnumerable<object> records)
        {
            var list = records.ToList();
            foreach (object record in list)
            {
                record.GetType().GetProperty("lDeleted").SetValue(record, 1);
                Changed(record);
            }
            db.SaveChanges();
            return list.Count > 0;
        }
    }
}
