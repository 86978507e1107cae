/*
 * Serves as both the application and its engine in one object. The constructor builds a RunTime
 * bound to the command runner and points Engine at itself. Most members forward to RunTime, and
 * every call that changes the selected asset rebuilds UUTs afterwards. Start gives RunTime the
 * owning window, then calls Module1.mc_start with the chosen procedure, the command-line type
 * procedure UID and the asset number. The engine view model is made lazily from a static factory,
 * which must be set before the first read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Common;
using Selmetra.Calibration.Metcal.Interfaces;
using RunTime = Metcal.RunTime;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// The runtime application and its engine over Metcal.RunTime (and Module1): converts the
    /// types of the interfaces (window handles, long results, the names of RunTime) and keeps the
    /// units under test and the engine state that RunTime has not.
    /// </summary>
    public class MetcalClassic : IRunTimeApp, IRunTimeEngine
    {
        /// <summary>
        /// Owned by this object; Dispose releases it after logging off.
        /// </summary>
        private readonly RunTime _runTime;
        private readonly CommandRunner _runner;
        /// <summary>
        /// Cached by RunTimeEngineViewModel; it stays null while no factory is set, and each read
        /// retries the factory.
        /// </summary>
        private IRunTimeEngineViewModel _engineViewModel;

        public MetcalClassic(CommandRunner runner, IWindowManager windowManager)
        {
            _runTime = new RunTime(runner);
            _runner = runner;
            // Engine starts as this object; because it is settable, a later assignment sends
            // callers of Engine elsewhere, while the members below still read this RunTime.
            Engine = this;
        }

        public string SelectedProcedureName => _runTime.SelectedProcedureName;

        public IRunTimeAsset SelectedAsset => _runTime.SelectedAsset;

        /// <summary>The units under test: the selected asset, if any.</summary>
        public ObservableCollection<IRunTimeAsset> UUTs { get; } = new ObservableCollection<IRunTimeAsset>();

        public IRunTimeEngine Engine { get; set; }

        public bool LogOn(string args) => _runTime.DbOn(args);
        /// <summary>Logs off; the storage is given up with it (db_off disposes it), so a new log-on starts a new one.</summary>
        public void LogOff()
        {
            _runTime.DbOff();
            // Dropping the shared reference keeps no handle on the storage that DbOff has just
            // disposed.
            global::Metcal.McRegistry.MetcalStorage = null;
        }
        public void CleanUp() => _runTime.CleanUp();
        public void ShowAboutDialog(IntPtr hwnd) => _runTime.ShowAboutDialog(hwnd);
        public bool MobileCheckOut() => _runTime.MobileCheckOut();
        public bool MobileCheckIn() => _runTime.MobileCheckIn();
        public void ShowHelp(IntPtr hwnd, uint topic) => _runTime.ShowHelp(hwnd, topic);
        public long LaunchMetcalEditor() => _runTime.LaunchMetcalEditor();

        public void RemoveAsset()
        {
            _runTime.RemoveSelectedAsset();
            // UUTs is rebuilt after each asset change so bound lists show the current asset;
            // SelectAsset, SetSelectedAsset and SelectAssetViaWorkOrder do the same.
            UpdateUUTs();
        }

        public void SetActiveWindowHandle(IntPtr hwnd) => _runTime.setActiveWindowHandle(hwnd);
        public long SelectMETTEAMProcedure(IntPtr hwnd) => _runTime.SelectMETTEAMProcedure(hwnd);
        public long SelectProcedureExecutable(IntPtr hwnd) => _runTime.SelectProcedureExecutable(hwnd);
        public bool SetSelectedProcedureExecutable(string procedure, string tpdUid) => _runTime.SetSelectedProcedureExecutable(procedure, tpdUid);

        public long SelectAsset(IntPtr hwnd)
        {
            // The long comes straight from RunTime; the Setup tab counts only 1 as a selection
            // made.
            long result = _runTime.SelectAsset(hwnd);
            UpdateUUTs();
            return result;
        }

        public bool SetSelectedAsset(string asset)
        {
            // UUTs is rebuilt even when the asset is not found, so the list matches whatever
            // RunTime still holds.
            bool result = _runTime.SetAsset(asset);
            UpdateUUTs();
            return result;
        }

        public bool UpdateProcedureInfo(string selectedProcedureName, string tpdUid, bool isByAsset) => _runTime.UpdateProcedureInfo(selectedProcedureName, tpdUid, isByAsset);
        public void VoidSelectedProcedure() => _runTime.VoidSelectedProcedure();
        /// <summary>Ends the session as LogOff does (signing out and giving the licence seat back), then lets the runtime go.</summary>
        public void Dispose()
        {
            // LogOff runs first because it calls DbOff on the runtime that is disposed next.
            LogOff();
            _runTime.Dispose();
        }

        public long SelectAssetViaWorkOrder()
        {
            long result = _runTime.SelectAssetViaWorkOrder();
            UpdateUUTs();
            return result;
        }

        public long SelectProcedureExecutableByFileName() => _runTime.SelectProcedureExecutableByFileName();
        public string GetCurrentUserName() => _runTime.GetCurrentUserName();
        public bool AddUpdateUserAccount(UserAccount user, bool silent) => _runTime.AddUpdateUserAccount(user, silent);
        public bool DeleteUserAccount(Guid id) => _runTime.DeleteUserAccount(id);
        public List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted) => _runTime.GetAllUserAccounts(includeInactive, includeDeleted);
        public UserAccount GetUserAccount(Guid id) => _runTime.GetUserAccount(id);
        public List<SecurityGroupItem> GetAllSecurityGroups(bool silent) => _runTime.GetAllSecurityGroups(silent);
        public List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID) => _runTime.GetAllPermissionsForGroup(groupID);
        public List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID) => _runTime.GetAllGroupsForUser(userID);
        public bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive) => _runTime.SetPermissionForGroup(groupID, permissionSecurityLinkID, isActive);
        public bool DeleteSecurityGroup(Guid id) => _runTime.DeleteSecurityGroup(id);
        public bool AddSecurityGroup(string groupName, Guid groupID) => _runTime.AddSecurityGroup(groupName, groupID);
        public List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID) => _runTime.GetAllMembersForSecurityGroup(groupID);
        public bool AddUserToSecurityGroup(Guid GroupID, Guid userID, bool silent) => _runTime.AddUserToSecurityGroup(GroupID, userID, silent);
        public bool RemoveUserFromSecurityGroup(Guid GroupID, Guid userID) => _runTime.RemoveUserFromSecurityGroup(GroupID, userID);
        public List<LicenseInUse> GetAllLicensesInUse() => _runTime.GetAllLicensesInUse();
        public int GetTotalLicenseCount() => _runTime.GetTotalLicenseCount();
        public int GetLicensesInUseCount() => _runTime.GetLicensesInUseCount();
        public int GetAvailableLicenseCount() => _runTime.GetAvailableLicenseCount();
        public bool ApplyLicenses(string licenseData) => _runTime.ApplyLicenses(licenseData);
        public bool ForceReleaseLicense(string workstation) => _runTime.ForceReleaseLicense(workstation);

        public string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber = "")
        {
            return _runTime.GenerateLicenseRequest(CompanyName, MailingAddress, Zip, Country, ContactName, Telephone, ProductCodes, appVersion, GoldNumber);
        }

        /// <summary>
        /// Called on the RunTime type, not on _runTime, so the expiry check needs no instance
        /// state.
        /// </summary>
        public DateTime GetLicenseExpirationDate() => RunTime.GetLicenseExpirationDate();
        public bool IsLicenseExpired() => RunTime.IsLicenseExpired();

        // ** IRunTimeEngine

        /// <summary>Makes the engine's screens (the Run tab), which the runtime program holds; it sets this at its start.</summary>
        public static Func<CommandRunner, IRunTimeEngineViewModel> EngineViewModelFactory { get; set; }

        /// <summary>Made on first use, once the engine is set; null without a factory.</summary>
        public IRunTimeEngineViewModel RunTimeEngineViewModel => _engineViewModel ?? (_engineViewModel = EngineViewModelFactory?.Invoke(_runner));

        /// <summary>
        /// Set to ask for a start once CanStart is true; RunTimeEngineViewModel.Handle clears it
        /// before calling Start, so it fires once.
        /// </summary>
        public bool AutoRun { get; set; }

        public bool IsRunning => _runTime.IsRunning;

        /// <summary>A procedure is chosen and nothing runs.</summary>
        public bool CanStart => !_runTime.IsRunning && !string.IsNullOrEmpty(_runTime.SelectedProcedureName);
        public bool CanStop => _runTime.IsRunning;
        /// <summary>
        /// Stop and Abort both follow IsRunning alone, so both stay available for the whole run.
        /// </summary>
        public bool CanAbort => _runTime.IsRunning;

        /// <summary>Runs the chosen procedure on the selected asset; the window owns what the run shows.</summary>
        public long Start(IntPtr hwnd)
        {
            _runTime.setActiveWindowHandle(hwnd);
            // TypeProcedureDefaultUID comes from the command line and is null after Cmd.Clear; the
            // asset number is null when no asset is selected.
            return Module1.mc_start(_runTime.SelectedProcedureName, global::Metcal.Cmd.TypeProcedureDefaultUID, _runTime.SelectedAsset?.Number);
        }

        /// <summary>Stops the run after the current step.</summary>
        public long Stop() => _runTime.TerminateStep();

        /// <summary>Ends the run at once.</summary>
        public long Abort() => _runTime.Terminate();

        public bool UpdateProcedureInfo(Pxe pxe, string path, string tpduid) => _runTime.UpdateProcedureInfo(pxe, path, tpduid);
        /// <summary>
        /// Goes to Module1 directly, unlike DestroyDraw, which goes through RunTime.
        /// </summary>
        public void Draw(DrawConstruct draw, DrawLine drawLine) => Module1.d_draw(draw, drawLine);
        public void DestroyDraw() => _runTime.DestroyDraw();

        private void UpdateUUTs()
        {
            // Clear then add keeps UUTs at zero or one item, the asset RunTime currently holds.
            UUTs.Clear();
            if (_runTime.SelectedAsset != null)
            {
                UUTs.Add(_runTime.SelectedAsset);
            }
        }
    }
}
