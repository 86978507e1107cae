/*
 * Wraps the static Module1 layer in one long-lived object that drives a calibration runtime
 * session. The constructor applies configuration, logging and mode settings. The object then holds
 * the current selection: a procedure path with its type-procedure UID, and an asset record with a
 * display snapshot built from it. Every procedure-selection path ends in UpdateProcedureInfo,
 * which opens the PXE package and writes its properties to the display through
 * displayProcedureInfo. Most other members are thin pass-throughs to Module1 for database,
 * security, license and config-file work. They call GC.KeepAlive(this) afterwards so the
 * finalizer, which frees Module1 resources, cannot run while such a call is still in progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Selmetra.Calibration.Communications;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Metcal.Mobile.Helpers;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Instruments;
using Metcal.ProcedureSplitter;
using Selmetra.Calibration.Metcal.Interfaces;
using Metcal.Common.Extensions;
using Metcal.Mobile;
using Metcal.i18n;
#pragma warning disable CA1416

namespace Metcal
{
	public partial class RunTime : IDisposable
	{
		/// <summary>
		/// Configuration singleton captured by the constructor and read there for the logging
		/// limits.
		/// </summary>
		private Selmetra.Calibration.Metcal.Configuration.MetcalConfigurationManager mcm;
		/// <summary>
		/// Path of the currently selected procedure, or null when none is selected. The selection
		/// methods set it and VoidSelectedProcedure clears it.
		/// </summary>
		private string proc_name;
		/// <summary>
		/// Type-procedure default UID paired with proc_name. It stays null when the procedure was
		/// picked by file rather than through an asset type.
		/// </summary>
		private string tpd_uid;
		/// <summary>
		/// Display snapshot rebuilt from uut by updateSelectedAssetObject and exposed through
		/// SelectedAsset.
		/// </summary>
		private IRunTimeAsset selected_asset;
		/// <summary>
		/// Asset record filled by reference by the Module1 selection calls. GetIntervalInfoText,
		/// SelectMETTEAMProcedure and the by-asset branch of UpdateProcedureInfo dereference it, so
		/// an asset must be selected before any of them runs.
		/// </summary>
		private Metcal.Storage.IAsset uut;
		private unsafe void* last_handle;

	    /// <summary>
	    /// Shared teardown for both Dispose(true) and the finalizer: it uninitializes startup
	    /// settings first and then frees the Module1 tables and GPIB state through Free.
	    /// </summary>
	    private void ReleaseResources()
{
Module1.UninitializeStartupSettings();
Free();
GC.KeepAlive(this);
}

		/// <summary>Update GUI section that shows selected procedure</summary>
		/// <returns>True if everything went well, otherwise false</returns>
		public bool UpdateProcedureInfo(string selectedProcedureName, string tpdUid, bool isByAsset)
{
MCLogger.Log("UpdateProcedureInfo()", LogVerbosity.Debug);
MCLogger.Log($"  Procedure: {selectedProcedureName}", LogVerbosity.Verbose);
MCLogger.Log($"  tpdUid: {tpdUid}", LogVerbosity.Verbose);
bool Result;
// A blank name writes one empty row and returns false. Nothing is opened and the selection fields
// are left as they were.
if (string.IsNullOrWhiteSpace(selectedProcedureName))
{
string EmptyField = string.Empty;
// Passes an empty label and value with the same trailing arguments as the first row written by
// displayProcedureInfo.
Module1.UpdateProcedureInfoDisplay(EmptyField,EmptyField,0,true);
GC.KeepAlive(this);
Result = false;
}
else
{
// Only the by-asset path stores the name and UID here. Callers of the private overload set
// proc_name and tpd_uid themselves before calling.
if (isByAsset){
proc_name = selectedProcedureName;
if (string.IsNullOrWhiteSpace(tpdUid))
{
// With no UID given, it falls back to the asset's default UID, which needs uut to be non-null.
tpd_uid = uut.TypeProcedureDefaultUid;
}
else
{
tpd_uid = tpdUid;}}

// Only names ending in .pxe, in any letter case, are opened. Any other extension skips to the
// final return false without changing the display.
if (Path.GetExtension(selectedProcedureName).Equals(".pxe", StringComparison.CurrentCultureIgnoreCase))
{
MCLogger.Log($"Checking if procedure file exists...", LogVerbosity.Verbose);
// A missing file returns false before the display is touched, so the previous procedure's rows
// stay visible.
if (!File.Exists(selectedProcedureName))
{
MCLogger.Log($"The procedure file does not exist in the specified path", LogVerbosity.Verbose);
GC.KeepAlive(this);
return false;
}

try
{
MCLogger.Log($"Procedure found - Opening PXE...", LogVerbosity.Verbose);
var pxe = new Pxe(selectedProcedureName);

if (pxe != null)
{
MCLogger.Log($"Opening project...", LogVerbosity.Verbose);
// The project stream is what PxePropertiesViewModel reads the properties from. Without it the
// display is blanked and false is returned.
var mcpStream = pxe.OpenMcProj();
if (mcpStream != null)
{
MCLogger.Log($"Extracting properties...", LogVerbosity.Verbose);
var vm = new PxePropertiesViewModel(mcpStream);

MCLogger.Log($"Updating procedure info...", LogVerbosity.Verbose);
displayProcedureInfo(vm, selectedProcedureName);
// Copies the tpd_uid field, not the tpdUid parameter. When isByAsset is false, the value is
// whatever the caller stored beforehand.
Cmd.TypeProcedureDefaultUID = tpd_uid;
GC.KeepAlive(this);            
return true;
}
MCLogger.Log($"Unable to get the project from the PXE", LogVerbosity.Verbose);

string EmptyField = string.Empty;
Module1.UpdateProcedureInfoDisplay(EmptyField,EmptyField,0,true);
GC.KeepAlive(this);
return false;
}
MCLogger.Log($"Unable to open PXE file - it might be corrupt", LogVerbosity.Verbose);
}
catch (Exception ex)
{
// Any exception while opening or reading is logged and falls through to return false. The display
// is not cleared.
MCLogger.Log(ex, true);
}
}

GC.KeepAlive(this);
Result = false;
}

return Result;
}

		/// <summary>Update GUI section that shows selected procedure</summary>
		/// <returns>True if everything went well, otherwise false</returns>
		public bool UpdateProcedureInfo(Pxe pxe, string path, string tpdUid)
{
// Variant for a PXE that is already open. It skips the extension and file checks and does not set
// Cmd.TypeProcedureDefaultUID. It stores path and tpdUid only after the properties were displayed.
Stream mcpStream = null;

if (pxe != null)
{
mcpStream = pxe.OpenMcProj();

if (mcpStream != null)
{
var vm = new PxePropertiesViewModel(mcpStream);

displayProcedureInfo(vm, path);
proc_name = path;
tpd_uid = tpdUid;
return true;
}
}
return false;
}

		/// <summary>Update GUI section that shows selected procedure</summary>
		/// <returns>True if everything went well, otherwise false</returns>
		private bool UpdateProcedureInfo(string selectedProcedureName, string tpdUid)
{
// Passes isByAsset false, so this call never writes proc_name or tpd_uid.
bool result = UpdateProcedureInfo(selectedProcedureName, tpdUid, false);

return result;
}

		/// <summary>
		/// Builds the interval text as the number, a space and a localized unit word. It returns
		/// null when either the interval or the unit code is missing. For example, interval 12 with
		/// unit "m" gives "12 " plus the localized "Months". An unrecognised code such as "y" is
		/// appended unchanged, giving "12 y". The code comparisons are case-sensitive.
		/// </summary>
		private string GetIntervalInfoText()
{
string intervalText = null;

intervalText = null;
if (uut.RecallInterval.HasValue && uut.RecallIntervalUnits != null)
{
intervalText = $"{uut.RecallInterval.Value} ";

if (uut.RecallIntervalUnits.Equals("m"))
{
intervalText += L.Instance.__("Months");
}
else if (uut.RecallIntervalUnits.Equals("w"))
{
intervalText += L.Instance.__("Weeks");
}
else if (uut.RecallIntervalUnits.Equals("d"))
{
intervalText += L.Instance.__("Days");
}
else if (uut.RecallIntervalUnits.Equals("u"))
{
intervalText += L.Instance.__("Uses");
}
else if (uut.RecallIntervalUnits.Equals("n"))
{
intervalText += L.Instance.__("M_CE_LB_NONE");
}
else
{
intervalText += uut.RecallIntervalUnits;
}
}

return intervalText;
}

		/// <summary>
		/// Creates a new Asset each time, so a snapshot handed out earlier through SelectedAsset is
		/// never changed. Null manufacturer and status become empty strings. Interval can still be
		/// null when GetIntervalInfoText finds no interval.
		/// </summary>
		private void updateSelectedAssetObject()
{
selected_asset = null;

selected_asset = new Asset();
selected_asset.Number = uut.Number;
selected_asset.Mtag = uut.Mtag;
selected_asset.DefaultCalibrationProcedure = uut.DefaultCalibrationProcedure;
selected_asset.Model = uut.Model;
selected_asset.SerialNumber = uut.SerialNumber;
selected_asset.Manufacturer = uut.Manufacturer != null ? uut.Manufacturer : "";
selected_asset.Status = uut.Status != null ? uut.Status : "";
selected_asset.Interval = GetIntervalInfoText();
}

		/// <summary>
		/// Writes the property rows in a fixed order. Only the name row uses the trailing true
		/// argument. Name and version share the 0 argument, and every later row uses 1. If any
		/// lookup throws, the exception is logged and the rows written so far remain.
		/// </summary>
		private void displayProcedureInfo(PxePropertiesViewModel vm, string path)
{
try
{
if (vm != null)
{
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_NAME_PROPERTY),vm.Properties[TagSelectorStrings.KEY_NAME_PROPERTY],0,true);
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_VERSION_PROPERTY),vm.Properties[TagSelectorStrings.KEY_VERSION_PROPERTY],0,false);
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_AUTHOR_PROPERTY),vm.Properties[TagSelectorStrings.KEY_AUTHOR_PROPERTY],1,false);
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_COMPANY_PROPERTY),vm.Properties[TagSelectorStrings.KEY_COMPANY_PROPERTY],1,false);
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_COPYRIGHT_PROPERTY),vm.Properties[TagSelectorStrings.KEY_COPYRIGHT_PROPERTY],1,false);
// The package date goes through FormatDateProperty, so an unparseable or pre-1970 date shows as an
// empty value.
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_PACKAGE_DATE_PROPERTY),FormatDateProperty(vm.Properties[TagSelectorStrings.KEY_PACKAGE_DATE_PROPERTY]),1,false);
// References come from GetAllReferenceModels rather than the Properties lookup used by the other
// rows.
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_REFERENCES_PROPERTY),vm.GetAllReferenceModels(),1,false);
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_COMMENTS_PROPERTY),vm.Properties[TagSelectorStrings.KEY_COMMENTS_PROPERTY],1,false);
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_MINIMUM_VERSION_REQUIRED_PROPERTY),vm.Properties[TagSelectorStrings.KEY_MINIMUM_VERSION_REQUIRED_PROPERTY],1,false);
if (path != null)
{
// The path row is added only when a path was supplied.
Module1.UpdateProcedureInfoDisplay(L.Instance.__(TagSelectorStrings.KEY_PATH_PROPERTY),path,1,false);
}
}
}
catch (Exception ex)
{
MCLogger.Log(ex, true);
}

GC.KeepAlive(this);
}

		/// <summary>
		/// Copies the mobile options from configuration into the static MobileSettings. Both
		/// check-in and check-out call it first, so configuration changes apply on the next call.
		/// </summary>
		private void PopulateMobileSettings()
{
MetcalConfigurationManager config = null;

config = MetcalConfigurationManager.Instance;
MCLogger.Log("Getting Mobile settings...");
MobileSettings.MaxTimeDifferenceSeconds = config.MobileMaxTimeDifferenceSeconds;
MobileSettings.LocalServiceUri = config.MobileLocalServiceUri;
MobileSettings.MetcalSharedFolder = config.SharedDirectory;
MobileSettings.BatchSize = config.MobileBatchSize;
// The fixed directory list is joined with the configured extras. For example, the extra value
// "Extra" gives "...;UserPrograms;Extra".
MobileSettings.SharedDirectoriesToCopy = "acc;CorTemplates;FormFiles;pic;proc;PromptFiles;UserPrograms;" + config.MobileIncludeDirectories;
var gBCutoff = config.MobileMaxWarningDatabaseSizeGB;

// Only a positive cutoff overrides the limit. Zero or a negative value leaves MobileSettings'
// current value in place.
if (gBCutoff > 0)
{
MobileSettings.MaxWarningDatabaseSizeGB = gBCutoff;
}
}

		/// <summary>
		/// A null or empty input is returned unchanged. Otherwise the text is parsed with the
		/// current culture. An unparseable value or a year before 1970 gives an empty string. Any
		/// other value becomes its date part, formatted with the culture's short date pattern "d".
		/// </summary>
		private string FormatDateProperty(string dateParam)
{
string dateFormatted = null;

dateFormatted = dateParam;
if (!string.IsNullOrEmpty(dateFormatted))
{
DateTime dt;

dt = default(DateTime);
if (DateTime.TryParse(dateFormatted, out dt))
{
if (dt.Year < 1970)
{
dateFormatted = string.Empty;
}
else
{
DateTime dtD = dt.Date;
dateFormatted = dtD.ToString("d");
}
}
else
{
dateFormatted = string.Empty;
}
}

return dateFormatted;
}

		/// <summary>Constructor</summary>
		public unsafe RunTime (Selmetra.Calibration.Metcal.CommandRunner runner)
{
// The order matters. Module1 is set up first: runner, executable mode, COM and epsilon through
// FirstInit, then command-line mode. Next the selection is cleared and the logging limits are
// applied before the banner is written, so the banner already uses the configured verbosity. Init
// runs last.
mcm = MetcalConfigurationManager.Instance;
GUI.SetCommandRunner(runner);
Module1.cmd_setExe(Cmd.EXE_RUNTIME);
FirstInit();
// The runtime starts in command-line mode. A GUI host has to call SetHasGui(true) after
// construction.
SetHasGui(on: false);
proc_name = null;
tpd_uid = null;
last_handle = null;
MCLogger.Verbosity = mcm.LoggingLevel;
MCLogger.MaximumDays = mcm.LoggingAge;
MCLogger.LogFileSizeLimitBytes = mcm.LogFileSizeLimitBytes;
SetLoggingFlushInterval();
MCLogger.Log("************************************", LogVerbosity.Info);
MCLogger.Log("MET/CAL Runtime", LogVerbosity.Info);
MCLogger.Log("MET/CAL Version: " + VersionUtilites.MetcalVersionFormattedFull, LogVerbosity.Info);
MCLogger.Log("  Verbosity: " + MCLogger.Verbosity.ToString(), LogVerbosity.Info);
var logSetting = MCLogger.MaximumDays;
MCLogger.Log("  MaxDays: " + logSetting.ToString(), LogVerbosity.Info);
logSetting = MCLogger.LogFileSizeLimitBytes;
MCLogger.Log("  SizeLimit: " + logSetting.ToString() + " bytes", LogVerbosity.Info);
MCLogger.Log("************************************", LogVerbosity.Info);
Init();
MCLogger.Log("Initialization complete", LogVerbosity.Verbose);
GC.KeepAlive(this);
}

	    private void DisposeManaged()
{
// Does the same work as the finalizer path, so disposing and finalizing release identical
// resources.
ReleaseResources();
}

		public bool DbOn(string cmdLine)
{
MCLogger.Log("DbOn()", LogVerbosity.Info);
bool Result;
// A zero result from configuring the backend returns false before the command line is passed on or
// the database is switched on.
if (Module1.db_configureBackend() == 0)
{
GC.KeepAlive(this);
Result = false;
}
else
{
Module1.cmd(cmdLine);
// The command line is applied first, then db_on is called. Any nonzero result from db_on counts as
// success.
bool Value = Module1.db_on() != 0;
GC.KeepAlive(this);
Result = Value;
}
return Result;
}

		public void DbOff()
{
// Switches off only when the database is enabled, so calling this again, or without DbOn, does
// nothing more.
if (Module1.db_Enabled())
{
Module1.db_off();
}
GC.KeepAlive(this);
}

		public void CleanUp()
{
Module1.dev_list_cleanup();
GC.KeepAlive(this);
}

		/// <summary>Set/reset flag for running with a GUI (false to run from the command line)</summary>
		public static void SetHasGui(bool on)
{
// The flag is inverted: on=false puts Module1 into command-line mode.
Module1.setModeCommandLine(!on);
}

		/// <summary>First operations to be executed when Metcal starts</summary>
		public static void FirstInit ()
{
// Static, so it can run before any RunTime exists. The constructor also calls it.
Module1.init_ComInit();
Module1.set_epsfactor(MetcalConfigurationManager.Instance.EpsilonFactor);
}

		/// <summary>Toggle debug mode between demonstration and normal</summary>
		public static void ToggleDemoMode ()
{
Module1.set_mode();
}

		/// <summary>Display Splash Screen</summary>
		public static void ShowSplashScreen()
{
// The calling thread sleeps for the configured time so the non-modal splash stays visible. With a
// time of zero, no dialog is created and the sleep is zero.
int displayTimeMs;
SplashScreen ShDlg = null;
MCLogger.Log("ShowSplashScreen", LogVerbosity.Debug);
displayTimeMs = MetcalConfigurationManager.Instance.SplashScreenDisplayTimeMilliSeconds;
if (displayTimeMs > 0)
{
ShDlg = new SplashScreen(displayTimeMs);
ShDlg.Show();
}
Module1.Sleep((uint)displayTimeMs);
}

		public static bool ConfigReadFile()
{
return Module1.dev_readFile();
}

		public static void Free()
{
// Releases the four groups in a fixed order, ending with GPIB cleanup. Because it is static, it
// can also be called without an instance.
Module1.mc_free();
Module1.ce_free();
Module1.gb_FreeTable();
Selmetra.Calibration.Communications.CommunicationManager.Instance.GpibCleanup();
}

		/// <summary>Function that show the about MET/CAL dialog</summary>
		public void ShowAboutDialog(ValueType handle)
{
setActiveWindowHandle(handle);
Module1.m_about();
GC.KeepAlive(this);
}

		/// <summary>Check if this is a mobile workstation</summary>
		public static bool IsMobileWorkstation
{
get
{
bool Value;
// With MET/CONNECT the answer comes from the mobile database. Otherwise the workstation ID is
// checked for the suffix "_Mobile": "LAB1_Mobile" gives true and "LAB1" gives false.
if (Module1.useMetConnect())
{
Value = Module1.mobile_db().IsMobileWorkstation;
}
else
{
Value = MetcalConfigurationManager.Instance.WorkstationId.EndsWith("_Mobile");
}
return Value;
}
}

		/// <summary>Downloads the storage log file archive to a zip file on the client</summary>
		/// <returns>
		/// true - was able to download log storage file archive
		/// false - unable to download log storage file archive
		/// </returns>
		public static bool DownloadStorageLogFileArchive(string zipDir)
{
return Module1.mcs().DownloadLogFileArchive(zipDir);
}

		/// <summary>Function that provides the Mobile Check-Out functionality</summary>
		/// <returns>True if they check-out worked. </returns>
		public bool MobileCheckOut()
{
// MobileSettings is refreshed on every call before the transfer starts.
PopulateMobileSettings();
bool Value = MetConnectMobile.CheckOut(Module1.mobile_db());
GC.KeepAlive(this);
return Value;
}

		/// <summary>Function that provides the Mobile Check-In functionality</summary>
		/// <returns>True if they check-in worked. </returns>
		public bool MobileCheckIn()
{
PopulateMobileSettings();
bool Value = MetConnectMobile.CheckIn(Module1.mobile_db());
GC.KeepAlive(this);
return Value;
}

		/// <summary>Function that shows the help file</summary>
		public void ShowHelp(ValueType handle, uint topicID)
{
setActiveWindowHandle(handle);
Module1.mc_showHelp(topicID);
GC.KeepAlive(this);
}

		/// <summary>Launches MET/CAL Editor</summary>
		/// <returns>Return 1 if ok otherwise 0 </returns>
		public int LaunchMetcalEditor()
{
// Starts the editor by a fixed executable name. The Module1 result is returned unchanged.
int Value = Module1.tm_exec("mce32.exe");
GC.KeepAlive(this);
return Value;
}

		/// <summary>Launches MET/TEAM Procedure selector dialog</summary>
		/// <returns>Return 1 if ok otherwise 0 </returns>
		public int SelectMETTEAMProcedure(ValueType handle)
{
// Requires an asset in uut, because the dialog is filtered by the asset's type. A cancelled dialog
// returns 0. After a UID is chosen the method returns 1 even when that procedure is rejected. In
// that case both selection fields are cleared and a message box is shown.
string selectedTpdUid = null;
string selProcedure = null;
setActiveWindowHandle(handle);
selectedTpdUid = Module1.cal_selectProcedureForType(uut.TypeUid);
int Result;
if (string.IsNullOrEmpty(selectedTpdUid))
{
GC.KeepAlive(this);
Result = 0;
}
else
{
selProcedure = Module1.cal_getProcedureNameByTpdUid(selectedTpdUid);
int procSelected = 0;
// A name not ending in .pxe leaves procSelected at 0 and so goes to the rejection branch.
if (selProcedure.EndsWith(".pxe", StringComparison.OrdinalIgnoreCase))
{
tpd_uid = selectedTpdUid;
proc_name = selProcedure;
procSelected = ((!UpdateProcedureInfo(proc_name, tpd_uid)) ? 0 : 1);
}
if (procSelected == 0)
{
proc_name = null;
tpd_uid = null;
MCMessageBox.ShowDialog("PROC_DEPRECATED_MSG", WindowHelper.MainWindow);
}
else
{
// Cmd gets the UID only when the procedure info was displayed successfully.
Cmd.TypeProcedureDefaultUID = tpd_uid;
}

GC.KeepAlive(this);
Result = 1;
}
return Result;
}

		public int SelectAssetViaWorkOrder()
{
// uut is cleared first, so a failed lookup does not leave the previous asset in place. On failure,
// selected_asset keeps its old snapshot.
uut = null;
int Value = Module1.cal_get_Asset_from_Wo(ref uut);
if (Value == 1)
{
updateSelectedAssetObject();
// On success the snapshot is rebuilt and the selected asset number is announced to the GUI.
GUI.exzv(new EventSelectAsset(selected_asset.Number));
}
GC.KeepAlive(this);
return Value;
}

		public int SelectProcedureExecutableByFileName()
{
MCLogger.Log("SelectProcedureExecutableByFileName()", LogVerbosity.Debug);
int Result;
// With no PXE path but a download URL, it downloads first. A failed download returns 0 and leaves
// the URL and hash in Cmd.
if (string.IsNullOrWhiteSpace(Cmd.Pxe) && !string.IsNullOrWhiteSpace(Cmd.DownloadUrl))
{
Cmd.Pxe = DownloadPxeFromUrl(Cmd.DownloadUrl, Cmd.HashValue);
if (string.IsNullOrWhiteSpace(Cmd.Pxe))
{
return 0;
}
// After a successful download the URL and hash are cleared, so a later call uses Cmd.Pxe instead
// of downloading again.
Cmd.DownloadUrl = string.Empty;
Cmd.HashValue = string.Empty;
}
Result = (SetSelectedProcedureExecutable(Cmd.Pxe, null) ? 1 : 0);
return Result;
}

		/// <summary>Lauches Select Procedure dialog</summary>
		/// <returns>Return 1 if ok otherwise 0 </returns>
		public int SelectProcedureExecutable(ValueType handle)
{
// A cancelled dialog or a name without a .pxe extension returns 0. Otherwise the file is selected
// without a UID and the method returns 1, whatever UpdateProcedureInfo reports.
string selProcedure = null;
setActiveWindowHandle(handle);
selProcedure = Module1.selectPxe();
int Result;
if (string.IsNullOrEmpty(selProcedure))
{
GC.KeepAlive(this);
Result = 0;
}
else if (!selProcedure.ToLower().EndsWith(".pxe"))
{
GC.KeepAlive(this);
Result = 0;
}
else
{
proc_name = selProcedure;
tpd_uid = null;
Cmd.TypeProcedureDefaultUID = string.Empty;
UpdateProcedureInfo(selProcedure, null);
GC.KeepAlive(this);
Result = 1;
}
return Result;
}

		public bool SetSelectedProcedureExecutable(string procedure, string tpdUid)
{
MCLogger.Log("SetSelectedProcedureExecutable()", LogVerbosity.Debug);
MCLogger.Log($"  procedure: {procedure}", LogVerbosity.Verbose);
MCLogger.Log($"  tpdUid: {tpdUid}", LogVerbosity.Verbose);
// tpd_uid is reset first, so a UID from an earlier selection never carries over.
tpd_uid = null;
if (UseMetTeam && !string.IsNullOrWhiteSpace(tpdUid))
{
tpd_uid = tpdUid;
// With MET/TEAM and a UID, the procedure name comes from the UID lookup and the procedure argument
// is not used.
proc_name = Module1.cal_getProcedureNameByTpdUid(tpdUid);
}
else
{
proc_name = procedure;
}
// Cmd receives the UID, or null, before the display update, and keeps it even if the update
// returns false.
Cmd.TypeProcedureDefaultUID = tpd_uid;
GC.KeepAlive(this);
return UpdateProcedureInfo(proc_name, tpd_uid);
}

		public string DownloadPxeFromUrl(string url, string hashValue)
{
string downloadedFile = null;
MCLogger.Log("DownloadPxeFromUrl()", LogVerbosity.Debug);
MCLogger.Log($"  url: {url}", LogVerbosity.Verbose);
MCLogger.Log($"  hashValue: {hashValue}", LogVerbosity.Verbose);
string Result;
if (!UseMetConnect)
{
// Without MET/CONNECT an empty string is returned and no message is shown.
MCLogger.Log("Unable to download PXE from URL - Only supported in MET/CONNECT!", LogVerbosity.Debug);
Result = string.Empty;
}
else
{
// The download uses Cmd.DownloadUrl and Cmd.HashValue. Reading .Result blocks the caller until the
// download task has finished.
downloadedFile = Module1.mcs().DownloadPxeToTempFile(Cmd.DownloadUrl, Cmd.HashValue).Result;
if (string.IsNullOrWhiteSpace(downloadedFile))
{
// A blank result shows an error dialog, and the blank value is still returned to the caller.
MCMessageBox.ShowErrorDialog("MSG_FAILED_DOWNLOADING_PXE_OR_HASH_MISMATCH", WindowHelper.MainWindow);
}
GC.KeepAlive(this);
Result = downloadedFile;
}
return Result;
}

		/// <summary>Removes selected asset </summary>
		public void RemoveSelectedAsset()
{
// Only the snapshot is cleared. uut keeps the asset record.
selected_asset = null;
}

		/// <summary>Destroys draw of oi element</summary>
		public void DestroyDraw()
{
// Module1 is asked to destroy the drawing only while a procedure is executing.
if (Module1.isExecuting())
{
Module1.d_destroy();
}
GC.KeepAlive(this);
}

		/// <summary>Remove references to the procedure</summary>
		public void VoidSelectedProcedure()
{
// Cmd.TypeProcedureDefaultUID is left unchanged.
proc_name = null;
tpd_uid = null;
}

		/// <summary>Try to set asset automatically</summary>
		/// <returns>True if ok otherwise false</returns>
		public bool SetAsset(string assetName)
{
// A null name returns false without touching uut. Otherwise uut is cleared and looked up by name.
// On failure selected_asset keeps its earlier snapshot.
bool found = false;

if (assetName != null)
{
uut = null;
if (Module1.cal_getAsset(ref uut, assetName,false))
{
updateSelectedAssetObject();
found = true;
}
}
GC.KeepAlive(this);
return found;
}

		/// <summary>Lauches Select Asset dialog</summary>
		/// <returns>Return 1 if ok otherwise 0 </returns>
		public int SelectAsset(ValueType handle)
{
setActiveWindowHandle(handle);
// Unlike the other asset selectors, this one passes uut without clearing it first. The snapshot is
// rebuilt only when the result is 1.
int Value = Module1.cal_selectAsset(ref uut);
if (Value == 1)
{
updateSelectedAssetObject();
}
GC.KeepAlive(this);
return Value;
}

		public int Terminate()
{
int Value = Module1.terminate_run();
GC.KeepAlive(this);
return Value;
}

		public int TerminateStep()
{
int Value = Module1.terminate_step();
GC.KeepAlive(this);
return Value;
}

		public static IDictionary<string, Metcal.Storage.ConfigFileItem> GetWorkstationConfigfilesList()
{
IDictionary<string, Metcal.Storage.ConfigFileItem> configFiles = Module1.mcs().GetWorkstationConfigFileList(true);
return configFiles;
}

		public static int GetOrSetConfigFilesFromDB(bool notesOnly)
{
MCLogger.Log("GetOrSetConfigFilesFromDB", LogVerbosity.Debug);
MCLogger.Log($"  notesOnly: {notesOnly}", LogVerbosity.Verbose);
int Value = Module1.db_getOrSetConfigFilesFromDB(notesOnly);
return Value;
}

		public static int PersistConfigFiles(string computerName, string friendlyName, string notes)
{
MCLogger.Log("PersistConfigFiles", LogVerbosity.Debug);
MCLogger.Log($"  computerName: {computerName}", LogVerbosity.Verbose);
MCLogger.Log($"  friendlyName: {friendlyName}", LogVerbosity.Verbose);
MCLogger.Log($"  notes: {notes}", LogVerbosity.Verbose);
int Value = Module1.db_persistConfigFiles(computerName, friendlyName, notes);
return Value;
}

		public static int RetrieveConfigFiles(string computerName, string friendlyName, bool imitating, bool notesOnly)
{
MCLogger.Log("RetrieveConfigFiles", LogVerbosity.Debug);
MCLogger.Log($"  computerName: {computerName}", LogVerbosity.Verbose);
MCLogger.Log($"  friendlyName: {friendlyName}", LogVerbosity.Verbose);
MCLogger.Log($"  imitating: {imitating}", LogVerbosity.Verbose);
MCLogger.Log($"  notesOnly: {notesOnly}", LogVerbosity.Verbose);
int Value = Module1.db_retrieveConfigFiles(computerName, friendlyName, imitating, notesOnly);
return Value;
}

		public static int DeleteConfigurationFiles(string computerName, string friendlyName)
{
int Result;
// Maps the storage result to -1 for failure and 0 for success.
if (!Module1.mcs().DeleteConfigFiles(computerName, friendlyName))
{
Result = -1;
}
else
{
Result = 0;
}
return Result;
}

		/// <summary>Initialize Instrument Configuration Manager</summary>
		public static bool InitInstrumentConfiguration()
{
bool Result;

string workstationId = null;
// Both handlers are attached on each call, before the configuration file is read.
Selmetra.Calibration.Communications.CommunicationManager.Instance.GpibBoardEnumerationUpdateEvent += OnGpibBoardEnumerationUpdateEvent;
Selmetra.Calibration.Metcal.Instruments.InstrumentConfigurationManager.Instance.InstrumentUpdateEvent += OnInstrumentUpdateEvent;
// The empty-file branch runs only when the first read fails and the revert to an empty file
// succeeds. Its result is the second read. Every other combination, including a successful first
// read, returns true.
if (!ConfigReadFile() && Selmetra.Calibration.Metcal.Instruments.InstrumentConfigurationManager.Instance.RevertToEmptyFile(true))
{
MCMessageBox.ShowDialog("CREATED_EMPTY_INSTR_CONFIG_FILE", WindowHelper.MainWindow);
Result = ConfigReadFile();
}
else
{
// When MET/TEAM is in use and the configuration was converted, the files are stored under the
// machine name and workstation ID. A failure is logged and does not change the result.
if (UseMetTeam && Selmetra.Calibration.Metcal.Instruments.InstrumentConfigurationManager.Instance.ConfigurationConverted)
{
try
{
workstationId = Selmetra.Calibration.Metcal.Configuration.MetcalConfigurationManager.Instance.WorkstationId;
PersistConfigFiles(Environment.MachineName, workstationId, CommonTools.WorkstationNotes);
}
catch (Exception tcex)
{
MCLogger.Log(tcex, true);
}
}

Result = true;
}
return Result;
}

		public static string GetSecurityConfiguration()
{
Metcal.Storage.IMetcalStorage Storage = null;

Storage = Module1.mcs();
string Result;
if (Storage != null)
{
// Null is returned when no storage is available.
Result = Storage.SecurityConfig;
}
else
{
Result = null;
}
return Result;
}

		public bool IsRunning
{
get
{
bool Value = Module1.mc_is_cal_underway();
GC.KeepAlive(this);
return Value;
}
}

		public static bool UseMetConnect
{
get
{
return Module1.useMetConnect();
}
}

		public static bool UseMetTeam
{
get
{
return Module1.useMetTeam();
}
}

		public bool SimulationMode
{
get
{
bool Value = !Module1.demo_mode();
GC.KeepAlive(this);
return Value;
}
}

		/// <summary>Gets last procedure selected </summary>
		/// <value>Name (with path) of last procedure selected</value>
		public string SelectedProcedureName
{
get
{
// Null when no procedure is selected.
return proc_name;
}
}

		public IRunTimeAsset SelectedAsset
{
get
{
return selected_asset;
}
}

		/// <summary>
		/// Each account, security-group and license member below forwards to one Module1 db_ call
		/// and keeps the instance alive until that call returns.
		/// </summary>
		public bool AddUpdateUserAccount(UserAccount user, bool silent)
{
bool Value = Module1.db_add_update_user_account(user, silent);
GC.KeepAlive(this);
return Value;
}

		public bool DeleteUserAccount(Guid id)
{
bool Value = Module1.db_delete_user_account(id);
GC.KeepAlive(this);
return Value;
}

		public List<UserAccount> GetAllUserAccounts(bool includeInactive, bool includeDeleted)
{
List<UserAccount> Value = Module1.db_get_all_user_accounts(includeInactive, includeDeleted);
GC.KeepAlive(this);
return Value;
}

		public List<SecurityGroupItem> GetAllSecurityGroups(bool silent)
{
List<SecurityGroupItem> Value = Module1.db_get_all_security_groups(silent);
GC.KeepAlive(this);
return Value;
}

		public List<UserAccount> GetAllMembersForSecurityGroup(Guid groupID)
{
List<UserAccount> Value = Module1.db_get_all_members_for_security_group(groupID);
GC.KeepAlive(this);
return Value;
}

		public List<SecurityPermissionItem> GetAllPermissionsForGroup(Guid groupID)
{
List<SecurityPermissionItem> Value = Module1.db_get_all_permissions_for_group(groupID);
GC.KeepAlive(this);
return Value;
}

		public List<SecurityUserGroupItem> GetAllGroupsForUser(Guid userID)
{
List<SecurityUserGroupItem> Value = Module1.db_get_all_groups_for_user(userID);
GC.KeepAlive(this);
return Value;
}

		public bool SetPermissionForGroup(Guid groupID, Guid permissionSecurityLinkID, bool isActive)
{
bool Value = Module1.db_set_permission_for_group(groupID, permissionSecurityLinkID, isActive);
GC.KeepAlive(this);
return Value;
}

		public bool DeleteSecurityGroup(Guid id)
{
bool Value = Module1.db_delete_security_group(id);
GC.KeepAlive(this);
return Value;
}

		public bool AddSecurityGroup(string groupName, Guid groupID)
{
bool Value = Module1.db_add_security_group(groupName, groupID);
GC.KeepAlive(this);
return Value;
}

		public bool AddUserToSecurityGroup(Guid groupID, Guid userID, bool silent)
{
bool Value = Module1.db_add_user_to_security_group(groupID, userID, silent);
GC.KeepAlive(this);
return Value;
}

		public bool RemoveUserFromSecurityGroup(Guid groupID, Guid userID)
{
bool Value = Module1.db_remove_user_from_security_group(groupID, userID);
GC.KeepAlive(this);
return Value;
}

		public UserAccount GetUserAccount(Guid userId)
{
UserAccount Value = Module1.db_get_user_account(userId);
GC.KeepAlive(this);
return Value;
}

		public string GetCurrentUserName()
{
string Value = Module1.db_current_user_name();
GC.KeepAlive(this);
return Value;
}

		public List<LicenseInUse> GetAllLicensesInUse()
{
List<LicenseInUse> Value = Module1.db_get_all_licenses_in_use();
GC.KeepAlive(this);
List<LicenseInUse> Result = Value;
return Result;
}

		public int GetLicensesInUseCount()
{
int Value = Module1.db_get_licenses_in_use_count();
GC.KeepAlive(this);
int Result = Value;
return Result;
}

		public int GetTotalLicenseCount()
{
int Value = Module1.db_get_total_license_count();
GC.KeepAlive(this);
int Result = Value;
return Result;
}

		public int GetAvailableLicenseCount()
{
int Value = Module1.db_get_available_license_count();
GC.KeepAlive(this);
int Result = Value;
return Result;
}

		public bool ApplyLicenses(string licenseData)
{
bool Value = Module1.db_apply_licenses(licenseData);
GC.KeepAlive(this);
bool Result = Value;
return Result;
}

		public bool ForceReleaseLicense(string workstation)
{
bool Value = Module1.db_force_release_license(workstation);
GC.KeepAlive(this);
bool Result = Value;
return Result;
}

		public string GenerateLicenseRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes, string appVersion, string GoldNumber)
{
string Value = Module1.db_generate_license_request(CompanyName, MailingAddress, Zip, Country, ContactName, Telephone, ProductCodes, appVersion, GoldNumber);
GC.KeepAlive(this);
string Result = Value;
return Result;
}

		public static bool IsLicenseStillValid()
{
// The static license checks query the storage object from Module1.mcs() each time they are called.
bool Result = Module1.mcs().IsLicenseStillValid();
return Result;
}

		public static DateTime GetLicenseExpirationDate()
{
DateTime Result = Module1.mcs().GetLicenseExpirationDate();
return Result;
}

		public static bool IsLicenseExpired()
{
bool Result = Module1.mcs().IsLicenseExpired();
return Result;
}

		public static void OnInstrumentUpdateEvent(object sender, EventArgs e)
{
// Module1.ejga runs for every event. The internal table rebuild from instrument configuration
// happens only when the event args are null.
Module1.ejga();
if (e == null)
{
MCLogger.Log("OnInstrumentUpdateEvent: Updating internal data structures with instrument configuration information...", LogVerbosity.Verbose);
Module1.dev_make_sct_from_icm_ext();
}
}

		public static void OnGpibBoardEnumerationUpdateEvent(object sender, EventArgs e)
{
// Clearing the flag makes the GPIB boards get configured again after their enumeration changes.
Module1.ib_set_initialized(false);
MCLogger.Log("OnGpibBoardEnumerationUpdateEvent: Reset flag for configuring GPIB boards...", LogVerbosity.Verbose);
}

		public static void VerifyRequiredCommDriversInstalled()
{
Module1.ejgb();
}

		public static void SetLoggingFlushInterval()
{
string TxtInput = null;

TxtInput = null;
// Seeded with the current interval. If the "dev" / "log_flush_interval" setting is blank or not an
// integer, MCLogger.FlushInterval is left as it is. For example, "500" sets 500 ms.
int FlushIntervalSetting = MCLogger.FlushInterval;
MetcalConfigurationManager.Instance.TryGetValue("dev", "log_flush_interval", ref TxtInput);
if (!string.IsNullOrWhiteSpace(TxtInput) && int.TryParse(TxtInput, out FlushIntervalSetting))
{
MCLogger.Log($"SetLoggingFlushInterval: Log file FlushInterval set to {FlushIntervalSetting}ms", LogVerbosity.Verbose);
MCLogger.FlushInterval = FlushIntervalSetting;
}
}

	    public static void CreateLogFileArchiveForSupport()
{
Module1.ejgc();
}

	    /// <summary>
	    /// disposing=true goes through DisposeManaged and false calls ReleaseResources directly, so
	    /// both paths run the same teardown.
	    /// </summary>
	    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]

	    protected virtual void Dispose(bool disposing)
{
if (disposing)
{
DisposeManaged();
return;
}
ReleaseResources();
}

		/// <summary>You must always call Dispose() method to avoid resource lecks</summary>
	    public void Dispose()
{
// Suppressing finalization after an explicit dispose keeps the finalizer from running the teardown
// a second time.
Dispose(disposing: true);
GC.SuppressFinalize(this);
}

	    /// <summary>
	    /// Runs the teardown only when Dispose was never called. This is why the instance methods
	    /// call GC.KeepAlive after their Module1 calls.
	    /// </summary>
	    ~RunTime()
{
Dispose(false);
}
	}
}
