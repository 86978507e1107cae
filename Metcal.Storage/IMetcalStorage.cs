using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Selmetra.Calibration.Metcal;

namespace Metcal.Storage
{
    /// <summary>
    /// The storage the runtime program works through (handed out by Module1.mcs()): the signed-in
    /// user, assets, users and security groups, licences and the workstation configuration files.
    /// Holds the members its callers use.
    /// </summary>
    public interface IMetcalStorage
    {
        /// <summary>
        /// Signs in. The Metteam backend gets a null user name and, as password, the credentials of the
        /// command line (-l, holding "auth="), or null; with nothing given the storage asks the user.
        /// </summary>
        bool SignIn(string userName, string password);
        void SignOut();

        string UserName { get; }
        string UserFullName { get; }
        /// <summary>The signed-in user's id (a GUID in text form).</summary>
        string UserId { get; }
        /// <summary>The security settings of the signed-in user as the server sends them.</summary>
        string SecurityConfig { get; }

        /// <summary>Returns null when the asset is not found.</summary>
        IAsset GetAsset(string assetNumber, bool showErrors);
        /// <summary>The asset of the work order; null when there is none.</summary>
        IAsset GetAssetByWorkOrder(string workOrderNumber);
        /// <summary>The procedures stored for the asset type, in their order: each type-procedure default's uid with its procedure's name.</summary>
        IList<KeyValuePair<string, string>> GetProceduresForType(string typeUid);
        /// <summary>The name of the type-procedure default's procedure; null when there is none.</summary>
        string GetProcedureNameByTpdUid(string tpdUid);
        int GetCalibrationCount(string assetNumber);
        List<AssetIntervalInfo> GetAllAssetsIntervalInfo(string instrumentList);
        bool SaveAssetIntervalInfo(AssetIntervalInfo assetIntervalInfo);
        IDictionary<string, string> GetSystemDefaults();
        Task<string> DownloadPxeToTempFile(string url, string hashValue);
        bool DownloadLogFileArchive(string zipDir);

        bool AddUpdateUserAccount(UserAccount user, bool silent);
        bool DeleteUserAccount(Guid id);
        List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted);
        UserAccount GetUserAccount(Guid userId);
        List<SecurityGroupItem> GetAllSecurityGroups(bool silent);
        List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID);
        List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID);
        List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID);
        bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive);
        bool DeleteSecurityGroup(Guid id);
        bool AddSecurityGroup(string groupName, Guid groupID);
        bool AddUserToSecurityGroup(Guid groupID, Guid userID, bool silent);
        bool RemoveUserFromSecurityGroup(Guid groupID, Guid userID);

        List<LicenseInUse> GetAllLicensesInUse();
        int GetTotalLicenseCount();
        int GetAvailableLicenseCount();
        int GetLicensesInUseCount(string workstation);
        bool ApplyLicenses(string licenseData);
        bool ForceReleaseLicense(string workstation);
        bool ReleaseLicense();
        string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber);
        bool IsLicenseStillValid();
        DateTime GetLicenseExpirationDate();
        bool IsLicenseExpired();

        /// <summary>Uploads a configuration file of the named workstation with its notes.</summary>
        bool UploadConfigFile(string filePath, string computerName, string friendlyName, string notes);
        /// <summary>
        /// Downloads a configuration file of the named workstation (written over filePath unless
        /// notesOnly) and returns its stored record, or null when there is none.
        /// </summary>
        object DownloadConfigFile(string filePath, string computerName, string friendlyName, bool notesOnly);
        /// <summary>The stored workstation configurations, keyed by "&lt;workstation name&gt;_&lt;computer name&gt;".</summary>
        IDictionary<string, ConfigFileItem> GetWorkstationConfigFileList(bool activeOnly);
        bool DeleteConfigFiles(string computerName, string friendlyName);
    }
}
