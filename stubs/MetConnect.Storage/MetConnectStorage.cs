// Stand-in for the MetConnect storage library of the runtime program (not part of this
// repository): the storage that Module1.mcs() hands out for the MetConnect backend. It holds no
// session with a server: signing in is refused, the licence is never valid, lookups find nothing
// and writes fail, so the program's own code runs and reports that it cannot go on.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Metcal.Storage;
using Selmetra.Calibration.Metcal;

namespace MetConnect.Storage
{
    public class MetConnectStorage : IMetcalStorage, IDisposable
    {
        public MetConnectStorage(string metconnectUrl)
        {
        }

        /// <summary>Whether the server registers this workstation as a mobile one.</summary>
        public bool IsMobileWorkstation => false;

        public bool SignIn(string userName, string password) => false;
        public void SignOut() { }
        public string UserName => null;
        public string UserFullName => null;
        public string UserId => null;
        public string SecurityConfig => null;

        public IAsset GetAsset(string assetNumber, bool showErrors) => null;
        public IAsset GetAssetByWorkOrder(string workOrderNumber) => null;
        public IList<KeyValuePair<string, string>> GetProceduresForType(string typeUid) => new List<KeyValuePair<string, string>>();
        public string GetProcedureNameByTpdUid(string tpdUid) => null;
        public int GetCalibrationCount(string assetNumber) => 0;
        public List<AssetIntervalInfo> GetAllAssetsIntervalInfo(string instrumentList) => new List<AssetIntervalInfo>();
        public bool SaveAssetIntervalInfo(AssetIntervalInfo assetIntervalInfo) => false;
        public IDictionary<string, string> GetSystemDefaults() => new Dictionary<string, string>();
        public Task<string> DownloadPxeToTempFile(string url, string hashValue) => Task.FromResult<string>(null);
        public bool DownloadLogFileArchive(string zipDir) => false;

        public bool AddUpdateUserAccount(UserAccount user, bool silent) => false;
        public bool DeleteUserAccount(Guid id) => false;
        public List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted) => new List<UserAccount>();
        public UserAccount GetUserAccount(Guid userId) => null;
        public List<SecurityGroupItem> GetAllSecurityGroups(bool silent) => new List<SecurityGroupItem>();
        public List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID) => new List<UserAccount>();
        public List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID) => new List<SecurityPermissionItem>();
        public List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID) => new List<SecurityUserGroupItem>();
        public bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive) => false;
        public bool DeleteSecurityGroup(Guid id) => false;
        public bool AddSecurityGroup(string groupName, Guid groupID) => false;
        public bool AddUserToSecurityGroup(Guid groupID, Guid userID, bool silent) => false;
        public bool RemoveUserFromSecurityGroup(Guid groupID, Guid userID) => false;

        public List<LicenseInUse> GetAllLicensesInUse() => new List<LicenseInUse>();
        public int GetTotalLicenseCount() => 0;
        public int GetAvailableLicenseCount() => 0;
        public int GetLicensesInUseCount(string workstation) => 0;
        public bool ApplyLicenses(string licenseData) => false;
        public bool ForceReleaseLicense(string workstation) => false;
        public bool ReleaseLicense() => false;
        public string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber) => null;
        public bool IsLicenseStillValid() => false;
        public DateTime GetLicenseExpirationDate() => DateTime.MinValue;
        public bool IsLicenseExpired() => true;

        public bool UploadConfigFile(string filePath, string computerName, string friendlyName, string notes) => false;
        public object DownloadConfigFile(string filePath, string computerName, string friendlyName, bool notesOnly) => null;
        public IDictionary<string, ConfigFileItem> GetWorkstationConfigFileList(bool activeOnly) => null;
        public bool DeleteConfigFiles(string computerName, string friendlyName) => false;

        public void Dispose() { }
    }
}
