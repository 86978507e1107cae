/*
 * Implements the storage side of a calibration client against a server: user, asset, security and
 * configuration-file records are read and written through the data-service context `dataContext`,
 * while sign-in and licence questions are posted as JSON to the server's own operations. SignIn
 * must run first. It fills the session state (UserId, UserName, the active facility, units and
 * formats, SecurityConfig) that later calls rely on, such as the licence checks sending UserId.
 * SignOut gives the seat back and clears that state. Records are marked deleted rather than
 * removed. Where a method catches an exception, it logs it and returns false, null or an empty
 * result, and a showErrors or silent flag decides whether the user also sees a dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using GuidHelper;
using Metcal.i18n;
using Metcal.Storage;
using Newtonsoft.Json;
using Selmetra.Calibration.Encryption.FIPS;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;

namespace Metteam.Storage
{
    /// <summary>
    /// The IMetcalStorage members: records through the data service, licences and keys through
    /// the server's own operations (the server decides; a failed call grants nothing).
    /// </summary>
    public partial class MtsMetcalStorage
    {
        public string UserName { get; private set; }

        public string UserFullName { get; private set; }

        public string SecurityConfig { get; private set; }

        /// <summary>
        /// Signs in with credentials the server issued (an "auth=" value, which the server checks
        /// and answers with the user's id) or with a user name and password, checked against the
        /// user's record (hashed with the user's id); without either, asks the user. Then takes a
        /// licence seat for this workstation from the server.
        /// </summary>
        public bool SignIn(string userName, string password)
        {
            try
            {
                User user;
                // The server-credential path needs an empty user name and a password containing
                // "auth=" in any letter case. The server's reply is parsed as a Guid, so a
                // malformed reply or a failed call throws and ends in the catch below, returning
                // false.
                if (string.IsNullOrWhiteSpace(userName) && password != null && password.IndexOf("auth=", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    user = FindUser(Guid.Parse(Remote<string>("SignIn", new { credentials = password })));
                }
                else
                {
                    // A user name given by the caller skips the dialogs; with no name, the user
                    // may cancel either dialog and sign-in returns false without touching any
                    // state.
                    if (string.IsNullOrWhiteSpace(userName) && !AskSignIn(out userName, out password))
                    {
                        return false;
                    }
                    // Only records not marked deleted count, and the first match is taken if names
                    // repeat.
                    user = dataContext.Users.Where(u => u.cUsername == userName && u.lDeleted == 0).FirstOrDefault();
                    // The stored hash is salted with the user's own id, so the same password gives
                    // different hashes for different users. With no matching record, both sides of
                    // the comparison fail and user becomes null, which the check below refuses.
                    user = user?.cPassword == Encryption.HashPassword(password ?? string.Empty, user?.nUserUID ?? Guid.Empty) ? user : null;
                }
                // Applies to both paths: an id returned by the server still has to name a record
                // that is neither deleted nor inactive.
                if (user == null || user.lDeleted != 0 || user.lActive == 0)
                {
                    StorageLogger.Log($"Sign in refused for '{userName}'", LogVerbosity.Minimum);
                    return false;
                }

                // UserId is set before the licence call because the server is told which user
                // takes the seat.
                UserId = user.nUserUID.ToString();
                if (!Remote<bool>("CheckOutLicense", new { workstation = Environment.MachineName, userId = UserId }))
                {
                    StorageLogger.Log("No licence available", LogVerbosity.Minimum);
                    // Clearing UserId here means SignOut later finds no seat to release.
                    UserId = null;
                    return false;
                }

                UserName = user.cUsername;
                UserFullName = $"{user.cFirstName} {user.cLastName}".Trim();
                // KnownGuids must be loaded before the default facility is read from it on the
                // next line.
                KnownGuids.Load(dataContext);
                ActiveFacility = KnownGuids.GuidFacilitiesDefault.ToString();
                LoadUnitsAndFormats(dataContext.Units.Where(u => u.lDeleted == 0), dataContext.Formats.Where(f => f.lDeleted == 0));
                // Built last, so a sign-in that fails earlier leaves the previous SecurityConfig
                // in place.
                SecurityConfig = GetSecurityConfig(user.nUserUID);
                return true;
            }
            catch (Exception e)
            {
                LogException(e, "SignIn");
                UserId = null;
                return false;
            }
        }

        private static bool AskSignIn(out string userName, out string password)
        {
            // Both outs are null on every return false path.
            userName = password = null;
            var user = new GenericDialog { Owner = WindowHelper.MainWindow, Title = L.Instance.__("Sign_In"), ItemLabelText = L.Instance.__("User_Name") };
            if (user.ShowDialog() != true)
            {
                return false;
            }
            // The password dialog only appears after the user name dialog was accepted; the name
            // is trimmed but the password is kept exactly as typed.
            var secret = new GenericDialog { Owner = WindowHelper.MainWindow, Title = L.Instance.__("Sign_In"), ItemLabelText = L.Instance.__("Password"), IsPassword = true };
            userName = user.ItemValue.Trim();
            password = secret.ShowDialog() == true ? secret.ItemValue : null;
            return password != null;
        }

        /// <summary>
        /// Gives the licence seat of the sign-in back.
        /// </summary>
        public void SignOut()
        {
            // UserId is only non-null after a seat was checked out, so a failed or absent sign-in
            // releases nothing.
            if (UserId != null)
            {
                ReleaseLicense();
            }
            UserId = UserName = UserFullName = SecurityConfig = null;
        }

        /// <summary>
        /// The fields the user's groups grant, as the list of { cField, lEnabled, lVisible } the
        /// permission reader takes.
        /// </summary>
        private string GetSecurityConfig(Guid userUID)
        {
            // Only active, non-deleted memberships count. The id lists are pulled into memory with
            // ToList, and the Contains filters below run there rather than on the server.
            var groups = dataContext.SecurityGroupMembers.Where(m => m.nUserUID == userUID && m.lDeleted == 0 && m.lActive != 0).ToList().Select(m => m.nSecurityGroupUID).ToList();
            var fields = dataContext.SecurityGroupFieldLinks.Where(l => l.lDeleted == 0 && l.lActive != 0).ToList()
                .Where(l => groups.Contains(l.nSecurityGroupUID)).Select(l => l.nUCIDataUID).ToList();
            // Iterating UCIData rather than the links means a field granted by two groups appears
            // once. For example, groups A and B both linking field F yield a single { cField = F }
            // entry.
            var granted = dataContext.UCIData.Where(d => d.lDeleted == 0).ToList().Where(d => fields.Contains(d.nUCIDataUID));
            // Every granted field is reported as enabled and visible; fields with no active link
            // are simply absent from the list.
            return JsonConvert.SerializeObject(granted.Select(d => new { d.cField, lEnabled = true, lVisible = true }));
        }

        public IAsset GetAsset(string assetNumber, bool showErrors)
        {
            try
            {
                var asset = FindAsset(assetNumber);
                return asset == null ? null : AssetOf(asset);
            }
            catch (Exception e)
            {
                Fail(e, "GetAsset " + assetNumber, showErrors);
                return null;
            }
        }

        /// <summary>
        /// The asset with the recall of its service, its type's default procedure and its manufacturer.
        /// </summary>
        private IAsset AssetOf(Asset asset)
        {
            // Among several active services, the one with the earliest next maintenance date wins;
            // services with no date sort last through DateTime.MaxValue.
            var service = dataContext.AssetServices.Where(s => s.nAssetUID == asset.nAssetUID && s.lDeleted == 0 && s.lActive != 0).ToList()
                .OrderBy(s => s.tNextMaintDate ?? DateTime.MaxValue).FirstOrDefault();
            // The default procedure is the active type-procedure default with the lowest nOrder; a
            // null order sorts last through int.MaxValue.
            var tpd = dataContext.TypeProcedureDefaults.Where(t => t.nTypeUID == asset.nTypeUID && t.lDeleted == 0 && t.lActive != 0).ToList()
                .OrderBy(t => t.nOrder ?? int.MaxValue).FirstOrDefault();
            var procedure = tpd == null ? null : dataContext.Procedures.Where(p => p.nProcedureUID == tpd.nProcedureUID).FirstOrDefault();
            // The manufacturer's name is read from the Facilities table using the asset's
            // nManufacturerUID.
            var manufacturer = asset.nManufacturerUID == null ? null
                : dataContext.Facilities.Where(f => f.nFacilityUID == asset.nManufacturerUID.Value).FirstOrDefault()?.cFacilityName;
            return new MtsAsset(asset, service, tpd, procedure, manufacturer);
        }

        private Asset FindAsset(string assetNumber)
        {
            // Assets are found by barcode, so the asset number callers pass is compared to
            // cBarcode.
            return dataContext.Assets.Where(a => a.cBarcode == assetNumber && a.lDeleted == 0).FirstOrDefault();
        }

        /// <summary>
        /// The asset of the work order (call sheet) with this number.
        /// </summary>
        public IAsset GetAssetByWorkOrder(string workOrderNumber)
        {
            try
            {
                // Only the first matching non-deleted call sheet is used, and a deleted asset
                // behind it gives null just as a missing one does.
                var callSheet = dataContext.CallSheets.Where(c => c.cCallSheetNumber == workOrderNumber && c.lDeleted == 0).FirstOrDefault();
                var asset = callSheet == null ? null : dataContext.Assets.Where(a => a.nAssetUID == callSheet.nAssetUID && a.lDeleted == 0).FirstOrDefault();
                return asset == null ? null : AssetOf(asset);
            }
            catch (Exception e)
            {
                // Unlike GetAsset, errors here are always shown to the user.
                Fail(e, "GetAssetByWorkOrder " + workOrderNumber, true);
                return null;
            }
        }

        /// <summary>
        /// The active type-procedure defaults of the type, in their order, with their procedures' names.
        /// </summary>
        public IList<KeyValuePair<string, string>> GetProceduresForType(string typeUid)
        {
            try
            {
                // A uid that is not a Guid throws FormatException, which the catch turns into an
                // empty list.
                var type = Guid.Parse(typeUid);
                // Each key is the type-procedure default's own uid, not the procedure's, and the
                // value is the procedure's name. Defaults whose procedure is missing or deleted
                // get a null name and are dropped by the final Where.
                return dataContext.TypeProcedureDefaults.Where(t => t.nTypeUID == type && t.lDeleted == 0 && t.lActive != 0).ToList()
                    .OrderBy(t => t.nOrder ?? int.MaxValue)
                    .Select(t => new KeyValuePair<string, string>(t.nTypeProcedureDefaultUID.ToString(), ProcedureName(t.nProcedureUID)))
                    .Where(p => p.Value != null).ToList();
            }
            catch (Exception e)
            {
                LogException(e, "GetProceduresForType");
                return new List<KeyValuePair<string, string>>();
            }
        }

        public string GetProcedureNameByTpdUid(string tpdUid)
        {
            try
            {
                var uid = Guid.Parse(tpdUid);
                // The default itself is found whether or not it is marked deleted; only the
                // procedure name lookup filters deleted records.
                var tpd = dataContext.TypeProcedureDefaults.Where(t => t.nTypeProcedureDefaultUID == uid).FirstOrDefault();
                return tpd == null ? null : ProcedureName(tpd.nProcedureUID);
            }
            catch (Exception e)
            {
                LogException(e, "GetProcedureNameByTpdUid");
                return null;
            }
        }

        private string ProcedureName(Guid procedureUid)
        {
            // Returns null when the procedure is missing or marked deleted, which callers use to
            // drop or reject entries.
            return dataContext.Procedures.Where(p => p.nProcedureUID == procedureUid && p.lDeleted == 0).FirstOrDefault()?.cProcedureName;
        }

        /// <summary>
        /// The number of work orders of the asset.
        /// </summary>
        public int GetCalibrationCount(string assetNumber)
        {
            // Has no catch, so a data-service failure reaches the caller; an unknown asset number
            // counts as 0.
            var asset = FindAsset(assetNumber);
            return asset == null ? 0 : dataContext.CallSheets.Where(c => c.nAssetUID == asset.nAssetUID && c.lDeleted == 0).Count();
        }

        /// <summary>
        /// The recall intervals of the assets listed (asset numbers, comma separated).
        /// </summary>
        public List<AssetIntervalInfo> GetAllAssetsIntervalInfo(string instrumentList)
        {
            var result = new List<AssetIntervalInfo>();
            // Numbers are trimmed and empty entries skipped. For example, "A1, ,B2" gives A1 and
            // B2, and a null list gives an empty result.
            foreach (var number in (instrumentList ?? string.Empty).Split(',').Select(n => n.Trim()).Where(n => n.Length > 0))
            {
                // Errors are logged without a dialog, and assets that cannot be found or have no
                // recall interval are left out of the result.
                var asset = GetAsset(number, false);
                if (asset?.RecallInterval != null)
                {
                    result.Add(new AssetIntervalInfo { AssetNumber = asset.Number, Interval = asset.RecallInterval.Value, IntervalUnits = asset.RecallIntervalUnits });
                }
            }
            return result;
        }

        public bool SaveAssetIntervalInfo(AssetIntervalInfo assetIntervalInfo)
        {
            try
            {
                // Writes to the service that AssetOf picked, the one with the earliest next
                // maintenance date. An unknown asset, or an asset with no active service, returns
                // false without saving.
                var service = (GetAsset(assetIntervalInfo.AssetNumber, false) as MtsAsset)?.Service;
                if (service == null)
                {
                    return false;
                }
                // The invariant culture keeps the stored text independent of the workstation's
                // number format.
                service.cInterval = assetIntervalInfo.Interval.ToString(CultureInfo.InvariantCulture);
                service.cIntervalUOM = assetIntervalInfo.IntervalUnits;
                // UpdateObject only marks the service as changed; SaveChanges then sends it.
                dataContext.UpdateObject(service);
                SaveChanges("asset interval");
                return true;
            }
            catch (Exception e)
            {
                LogException(e, "SaveAssetIntervalInfo");
                return false;
            }
        }

        public Task<string> DownloadPxeToTempFile(string url, string hashValue) => DownloadToTempFile(url, hashValue);

        /// <summary>
        /// Downloads the file to the temporary folder; null when it fails or its hash differs
        /// (also the MetConnect backend's download).
        /// </summary>
        public static async Task<string> DownloadToTempFile(string url, string hashValue)
        {
            try
            {
                var path = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
                using (var client = new HttpClient())
                {
                    // ConfigureAwait(false) lets the rest of the method continue without returning
                    // to the caller's synchronization context.
                    System.IO.File.WriteAllBytes(path, await client.GetByteArrayAsync(url).ConfigureAwait(false));
                }
                // The hash comparison ignores letter case. A file that does not match is deleted,
                // so a bad download never stays behind under the expected name.
                if (string.Equals(Encryption.ComputeHashForFile(path), hashValue, StringComparison.OrdinalIgnoreCase))
                {
                    return path;
                }
                System.IO.File.Delete(path);
                StorageLogger.Log("Hash mismatch for " + url, LogVerbosity.Minimum);
            }
            catch (Exception e)
            {
                StorageLogger.Log($"Exception in DownloadPxeToTempFile: {e}", LogVerbosity.Minimum);
            }
            return null;
        }

        /// <summary>
        /// The Metteam server keeps no storage log archive for clients.
        /// </summary>
        public bool DownloadLogFileArchive(string zipDir)
        {
            StorageLogger.Log("No storage log archive on a Metteam server", LogVerbosity.Minimum);
            return false;
        }

        /// <summary>The user's record as the screens take it (also the MetConnect backend's storage).</summary>
        public static UserAccount ToUserAccount(User user)
        {
            // Any non-zero lActive counts as active, and the stored password hash is passed
            // through unchanged.
            return new UserAccount { ID = user.nUserUID, UserName = user.cUsername, FirstName = user.cFirstName, LastName = user.cLastName, PasswordHash = user.cPassword, Active = user.lActive != 0 };
        }

        private User FindUser(Guid id)
        {
            // Finds users whether or not they are marked deleted, so callers that care check
            // lDeleted themselves.
            return dataContext.Users.Where(u => u.nUserUID == id).FirstOrDefault();
        }

        public bool AddUpdateUserAccount(UserAccount user, bool silent)
        {
            try
            {
                // The caller's ID decides between insert and update, so an account with a new ID
                // always creates a record.
                var record = FindUser(user.ID);
                if (record == null)
                {
                    record = new User { nUserUID = user.ID };
                    // New records get the facility and user stamps of the current session before
                    // they are added.
                    Stamp(record, CurrentFacilityUID, CurrentUserUID);
                    dataContext.AddToUsers(record);
                }
                else
                {
                    dataContext.UpdateObject(record);
                }
                record.cUsername = user.UserName;
                record.cFirstName = user.FirstName;
                record.cLastName = user.LastName;
                // An empty or null PasswordHash keeps the stored hash, so an edit without a new
                // password does not blank it.
                record.cPassword = string.IsNullOrEmpty(user.PasswordHash) ? record.cPassword : user.PasswordHash;
                // Active is written as -1 for true and 0 for false, the same convention the reads
                // test with != 0.
                record.lActive = user.Active ? -1 : 0;
                SaveChanges("user " + user.UserName);
                return true;
            }
            catch (Exception e)
            {
                Fail(e, "AddUpdateUserAccount", !silent);
                return false;
            }
        }

        public bool DeleteUserAccount(Guid id)
        {
            return MarkDeleted(FindUser(id), "user");
        }

        public List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted)
        {
            // Loads the whole user table and filters in memory. With both flags false, only users
            // that are neither deleted nor inactive are returned.
            return dataContext.Users.ToList().Where(u => (includeDeleted || u.lDeleted == 0) && (includeInactive || u.lActive != 0)).Select(ToUserAccount).ToList();
        }

        public UserAccount GetUserAccount(Guid userId)
        {
            var user = FindUser(userId);
            return user == null ? null : ToUserAccount(user);
        }

        public List<SecurityGroupItem> GetAllSecurityGroups(bool silent)
        {
            try
            {
                // Deleted groups are left out; on failure the list is empty and silent decides
                // whether the error is shown.
                return dataContext.SecurityGroups.Where(g => g.lDeleted == 0).ToList().Select(g => new SecurityGroupItem { ID = g.nSecurityGroupUID, GroupName = g.cGroupName }).ToList();
            }
            catch (Exception e)
            {
                Fail(e, "GetAllSecurityGroups", !silent);
                return new List<SecurityGroupItem>();
            }
        }

        /// <summary>
        /// A null groupID or userID means any group or any user. Only non-deleted memberships are
        /// loaded, and the filter runs in memory after ToList.
        /// </summary>
        private List<SecurityGroupMember> Members(Guid? groupID, Guid? userID)
        {
            return dataContext.SecurityGroupMembers.Where(m => m.lDeleted == 0).ToList()
                .Where(m => (groupID == null || m.nSecurityGroupUID == groupID) && (userID == null || m.nUserUID == userID)).ToList();
        }

        public List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID)
        {
            // Memberships whose user record is missing or deleted are dropped.
            return Members(groupID, null).Select(m => FindUser(m.nUserUID)).Where(u => u != null && u.lDeleted == 0).Select(ToUserAccount).ToList();
        }

        public List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID)
        {
            return dataContext.SecurityGroupFieldLinks.Where(l => l.nSecurityGroupUID == groupID && l.lDeleted == 0).ToList().Select(l => new SecurityPermissionItem()).ToList();
        }

        public List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID)
        {
            return Members(null, userID).Select(m => new SecurityUserGroupItem()).ToList();
        }

        public bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive)
        {
            try
            {
                // The link must belong to the given group; a link id from another group returns
                // false and changes nothing.
                var link = dataContext.SecurityGroupFieldLinks.Where(l => l.nSecurityGroupFieldLinkUID == permissionSecurityLinkID && l.nSecurityGroupUID == groupID).FirstOrDefault();
                if (link == null)
                {
                    return false;
                }
                // Uses the -1/0 flag convention, so GetSecurityConfig picks up the change at the
                // next sign-in.
                link.lActive = isActive ? -1 : 0;
                dataContext.UpdateObject(link);
                SaveChanges("group permission");
                return true;
            }
            catch (Exception e)
            {
                LogException(e, "SetPermissionForGroup");
                return false;
            }
        }

        public bool DeleteSecurityGroup(Guid id)
        {
            // The group is found whether or not it is already marked deleted; a missing id returns
            // false.
            return MarkDeleted(dataContext.SecurityGroups.Where(g => g.nSecurityGroupUID == id).FirstOrDefault(), "security group");
        }

        public bool AddSecurityGroup(string groupName, Guid groupID)
        {
            // The id comes from the caller, and errors are always shown to the user.
            var group = new SecurityGroup { nSecurityGroupUID = groupID, cGroupName = groupName };
            Stamp(group, CurrentFacilityUID, CurrentUserUID);
            return Add(() => dataContext.AddToSecurityGroups(group), "security group " + groupName, true);
        }

        public bool AddUserToSecurityGroup(Guid groupID, Guid userID, bool silent)
        {
            // An existing non-deleted membership counts as success without writing, which keeps a
            // user from being listed twice in a group. A membership that was removed earlier is
            // not reused, so re-adding creates a new record.
            if (Members(groupID, userID).Count > 0)
            {
                return true;
            }
            var member = new SecurityGroupMember { nSecurityGroupMemberUID = Guid.NewGuid(), nSecurityGroupUID = groupID, nUserUID = userID };
            Stamp(member, CurrentFacilityUID, CurrentUserUID);
            return Add(() => dataContext.AddToSecurityGroupMembers(member), "group member", !silent);
        }

        public bool RemoveUserFromSecurityGroup(Guid groupID, Guid userID)
        {
            // MarkDeleted is evaluated before done, so every matching membership is marked even
            // after one fails, and the result is false if any failed. With no matching membership
            // the result is true.
            return Members(groupID, userID).Aggregate(true, (done, member) => MarkDeleted(member, "group member") && done);
        }

        private bool Add(Action add, string what, bool showErrors)
        {
            try
            {
                // The add action runs inside the try, so a failure while queuing the record is
                // reported the same way as a failure in SaveChanges.
                add();
                SaveChanges(what);
                return true;
            }
            catch (Exception e)
            {
                Fail(e, "Add " + what, showErrors);
                return false;
            }
        }

        /// <summary>
        /// Records are never removed: they are marked deleted (lDeleted -1).
        /// </summary>
        private bool MarkDeleted(object record, string what)
        {
            try
            {
                // A null record, as from a lookup that found nothing, returns false without
                // touching the server.
                if (record == null)
                {
                    return false;
                }
                // The flag is set by reflection on a property named lDeleted. A record type
                // without it throws here, and the catch reports false.
                record.GetType().GetProperty("lDeleted").SetValue(record, -1);
                dataContext.UpdateObject(record);
                SaveChanges("delete " + what);
                return true;
            }
            catch (Exception e)
            {
                LogException(e, "Delete " + what);
                return false;
            }
        }

        /// <summary>
        /// Every failure is logged; the dialog, which shows only the exception's message, appears
        /// just when showErrors is set.
        /// </summary>
        private void Fail(Exception e, string where, bool showErrors)
        {
            LogException(e, where);
            if (showErrors)
            {
                MCMessageBox.ShowErrorDialog(e.Message, WindowHelper.MainWindow);
            }
        }

        /// <summary>
        /// Runs one of the server's own operations: posts the arguments as JSON to
        /// Remote/operation and reads the JSON reply.
        /// </summary>
        private T Remote<T>(string operation, object args = null)
        {
            // The URL is the server base, then "Remote/", then the operation. Null args are sent
            // as the empty JSON object "{}". Failures throw to the caller, which is why SignIn's
            // calls sit inside its try.
            return JsonConvert.DeserializeObject<T>(PostData($"{_metteamUri}Remote/{operation}", JsonConvert.SerializeObject(args ?? new { }), "application/json"));
        }

        /// <summary>
        /// A licence operation; when the server cannot be asked, the answer is the fallback
        /// (which never grants anything).
        /// </summary>
        private T Ask<T>(string operation, T fallback, object args = null)
        {
            // On any failure of the call or of parsing the reply, the caller gets its own
            // fallback: 0 for counts, an empty list, false, or null.
            try
            {
                return Remote<T>(operation, args);
            }
            catch (Exception e)
            {
                LogException(e, operation);
                return fallback;
            }
        }

        public List<LicenseInUse> GetAllLicensesInUse()
        {
            return Ask("GetAllLicensesInUse", new List<LicenseInUse>());
        }

        public int GetTotalLicenseCount()
        {
            return Ask("GetTotalLicenseCount", 0);
        }

        public int GetAvailableLicenseCount()
        {
            return Ask("GetAvailableLicenseCount", 0);
        }

        public int GetLicensesInUseCount(string workstation)
        {
            return Ask("GetLicensesInUseCount", 0, new { workstation });
        }

        public bool ApplyLicenses(string licenseData)
        {
            return Ask("ApplyLicenses", false, new { licenseData });
        }

        public bool ForceReleaseLicense(string workstation)
        {
            // Uses the same ReleaseLicense operation as ReleaseLicense below, but for any
            // workstation named by the caller rather than this machine.
            return Ask("ReleaseLicense", false, new { workstation });
        }

        public bool ReleaseLicense()
        {
            return Ask("ReleaseLicense", false, new { workstation = Environment.MachineName });
        }

        public string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber)
        {
            // A failed call returns null rather than a request text.
            return Ask<string>("GenerateLicenseRequest", null, new { CompanyName, MailingAddress, Zip, Country, ContactName, Telephone, ProductCodes, appVersion, GoldNumber });
        }

        public bool IsLicenseStillValid()
        {
            // After SignOut, UserId is null, and that null is what the server receives.
            return Ask("IsLicenseStillValid", false, new { workstation = Environment.MachineName, userId = UserId });
        }

        /// <summary>
        /// DateTime.MinValue stands for licences that do not expire.
        /// </summary>
        public DateTime GetLicenseExpirationDate()
        {
            // A failed call also returns MinValue, which reads the same as a licence that does not
            // expire.
            return Ask("GetLicenseExpirationDate", DateTime.MinValue);
        }

        public bool IsLicenseExpired()
        {
            // The nullable fallback lets a failed call be told apart. For example, a failed call
            // gives null and counts as expired, MinValue counts as not expiring, and yesterday's
            // date counts as expired.
            var expires = Ask<DateTime?>("GetLicenseExpirationDate", null);
            return expires == null || (expires != DateTime.MinValue && expires < DateTime.Today);
        }

        private List<ConfigFile> ConfigFiles(string computerName, string friendlyName)
        {
            // Records match on both the computer name and the workstation's friendly name; deleted
            // records are excluded.
            return dataContext.ConfigFiles.Where(c => c.cComputerName == computerName && c.cWorkstationName == friendlyName && c.lDeleted == 0).ToList();
        }

        /// <summary>
        /// Stores the file's content as the stream of its record (one record per file name and
        /// workstation) with its hash and notes.
        /// </summary>
        public bool UploadConfigFile(string filePath, string computerName, string friendlyName, string notes)
        {
            try
            {
                var name = Path.GetFileName(filePath);
                // File names match without regard to case, so App.ini and app.ini update the same
                // record.
                var record = ConfigFiles(computerName, friendlyName).FirstOrDefault(c => string.Equals(c.cFileName, name, StringComparison.OrdinalIgnoreCase));
                if (record == null)
                {
                    // cFileType is the extension without its dot, so "app.ini" gives "ini".
                    record = new ConfigFile { nConfigFileUID = Guid.NewGuid(), cFileName = name, cFileType = Path.GetExtension(name).TrimStart('.'), cComputerName = computerName, cWorkstationName = friendlyName };
                    Stamp(record, CurrentFacilityUID, CurrentUserUID);
                    dataContext.AddToConfigFiles(record);
                }
                else
                {
                    dataContext.UpdateObject(record);
                }
                // The hash and notes are refreshed on every upload, for new and existing records
                // alike.
                record.cMd5 = Encryption.ComputeHashForFile(filePath);
                record.mNotes = notes;
                using (var stream = System.IO.File.OpenRead(filePath))
                {
                    // SaveChanges runs inside the using block because the stream must stay open
                    // until the content has been sent.
                    dataContext.SetSaveStream(record, stream, false, "application/octet-stream", name);
                    SaveChanges("configuration file " + name);
                }
                return true;
            }
            catch (Exception e)
            {
                LogException(e, "UploadConfigFile");
                return false;
            }
        }

        public object DownloadConfigFile(string filePath, string computerName, string friendlyName, bool notesOnly)
        {
            try
            {
                var name = Path.GetFileName(filePath);
                var record = ConfigFiles(computerName, friendlyName).FirstOrDefault(c => string.Equals(c.cFileName, name, StringComparison.OrdinalIgnoreCase));
                // With notesOnly the local file is left untouched and only the record is returned;
                // an unknown file returns null.
                if (record != null && !notesOnly)
                {
                    // File.Create overwrites any existing file at filePath with the stored
                    // content.
                    using (var content = dataContext.GetReadStream(record).Stream)
                    using (var file = System.IO.File.Create(filePath))
                    {
                        content.CopyTo(file);
                    }
                }
                return record;
            }
            catch (Exception e)
            {
                LogException(e, "DownloadConfigFile");
                return null;
            }
        }

        public IDictionary<string, ConfigFileItem> GetWorkstationConfigFileList(bool activeOnly)
        {
            // Entries are grouped by workstation name, then "_", then computer name, so a null
            // workstation on computer PC1 gives the key "_PC1". Notes are taken from the first
            // record in the group that has any.
            return dataContext.ConfigFiles.Where(c => c.lDeleted == 0).ToList().Where(c => !activeOnly || c.lActive != 0)
                .GroupBy(c => (c.cWorkstationName ?? string.Empty) + "_" + c.cComputerName)
                .ToDictionary(g => g.Key, g => new ConfigFileItem { ComputerName = g.First().cComputerName, WorkstationName = g.First().cWorkstationName ?? string.Empty, Notes = g.Select(c => c.mNotes).FirstOrDefault(n => !string.IsNullOrEmpty(n)) });
        }

        public bool DeleteConfigFiles(string computerName, string friendlyName)
        {
            // Follows the same order as RemoveUserFromSecurityGroup: each record is marked even
            // after a failure, and the result is true when nothing matched.
            return ConfigFiles(computerName, friendlyName).Aggregate(true, (done, record) => MarkDeleted(record, "configuration file " + record.cFileName) && done);
        }
    }
}
