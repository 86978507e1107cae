/*
 * Contract for the runtime application. It covers logging on and off, choosing a procedure and an
 * asset, managing user accounts, security groups and their permissions by Guid, and licenses. The
 * interactive selection methods take a window handle and return a long. The Set... forms take a
 * procedure or asset string directly and return a bool. The selected procedure name, selected
 * asset and UUT collection are read-only here, so they change only through these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Selmetra.Calibration.Metcal.Interfaces
{
    public interface IRunTimeApp
    {
        string SelectedProcedureName { get; }
        IRunTimeAsset SelectedAsset { get; }
        System.Collections.ObjectModel.ObservableCollection<IRunTimeAsset> UUTs { get; }
        /// <summary>
        /// Engine has a setter, so the engine an implementation drives can be attached or replaced
        /// from outside.
        /// </summary>
        IRunTimeEngine Engine { get; set; }
        bool LogOn(string args);
        void LogOff();
        void CleanUp();
        void ShowAboutDialog(IntPtr hwnd);
        bool MobileCheckOut();
        bool MobileCheckIn();
        void ShowHelp(IntPtr hwnd, UInt32 topic);

        long LaunchMetcalEditor();
        void RemoveAsset();
        void SetActiveWindowHandle(IntPtr hwnd);
        long SelectMETTEAMProcedure(IntPtr hwnd);

        long SelectProcedureExecutable(IntPtr hwnd);

        /// <summary>
        /// tpdUid travels with the procedure name here and in UpdateProcedureInfo.
        /// IRunTimeEngine.UpdateProcedureInfo takes a tpduid as well.
        /// </summary>
        bool SetSelectedProcedureExecutable(string procedure, string tpdUid);

        long SelectAsset(IntPtr hwnd);

        bool SetSelectedAsset(string asset);        
        bool UpdateProcedureInfo(string selectedProcedureName, string tpdUid, bool isByAsset);
        void VoidSelectedProcedure();

        void Dispose();


        long SelectAssetViaWorkOrder();

        long SelectProcedureExecutableByFileName();
        string GetCurrentUserName();

        bool AddUpdateUserAccount(UserAccount user, bool silent);

        bool DeleteUserAccount(Guid id);

        List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted);

        UserAccount GetUserAccount(Guid id);

        List<SecurityGroupItem> GetAllSecurityGroups(bool silent);

        List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID);

        List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID);


        bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive);

        bool DeleteSecurityGroup(Guid id);

        bool AddSecurityGroup(string groupName, Guid groupID);

        List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID);

        bool AddUserToSecurityGroup(Guid GroupID, Guid userID, bool silent);

        bool RemoveUserFromSecurityGroup(Guid GroupID, Guid userID);

        List<LicenseInUse> GetAllLicensesInUse();
        int GetTotalLicenseCount();
        int GetLicensesInUseCount();
        int GetAvailableLicenseCount();

        bool ApplyLicenses(string licenseData);
             
        bool ForceReleaseLicense(string workstation);

        /// <summary>
        /// GoldNumber defaults to an empty string, so callers may omit it.
        /// </summary>
        string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber="");

        DateTime GetLicenseExpirationDate();

        bool IsLicenseExpired();


    }
}
