using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Metcal.i18n;
using Metcal.Storage;
using Metteam.Storage;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;

// The state of the command line and of the storage backend, the storage the program works
// through and what the menus and the Setup tab ask of it (choosing an asset or a procedure, about,
// help, the log archive), and the calls to the host system.
partial class Module1
{
    internal static uint bvcu;      // internal bits ('-autotest' sets bit 1)
    internal static uint bvct;      // trace bits
    internal static uint bvcs;      // kind of program (Metcal.Cmd.EXE_*)

    internal static bool isLoggedIn;
    internal static int bwbh;

    private static bool metTeam;
    private static bool metConnect;

    internal static bool useMetTeam()
    {
        return metTeam;
    }

    internal static bool useMetConnect()
    {
        return metConnect;
    }

    /// <summary>One backend at a time: choosing one leaves the other.</summary>
    internal static void setMetTeam(bool on)
    {
        metTeam = on;
        metConnect &= !on;
    }

    internal static void setMetConnect(bool on)
    {
        metConnect = on;
        metTeam &= !on;
    }

    /// <summary>The startup.ini of the shared directory, or null when there is none.</summary>
    internal static string findStartupIni()
    {
        string shared = MetcalConfigurationManager.Instance.SharedDirectory;
        string startupIni = string.IsNullOrEmpty(shared) ? null : Path.Combine(shared, "startup.ini");
        return startupIni != null && File.Exists(startupIni) ? startupIni : null;
    }

    /// <summary>
    /// The storage of the chosen backend, created on first use with the configured server URL;
    /// null when no backend is chosen.
    /// </summary>
    internal static IMetcalStorage mcs()
    {
        if (Metcal.McRegistry.MetcalStorage == null)
        {
            MetcalConfigurationManager config = MetcalConfigurationManager.Instance;
            if (useMetTeam())
            {
                Metcal.McRegistry.MetcalStorage = new Metteam.Storage.MtsMetcalStorage(config.MetTeamServerUrl);
            }
            else if (useMetConnect())
            {
                Metcal.McRegistry.MetcalStorage = new MetConnect.Storage.MetConnectStorage(config.MetConnectServerUrl);
            }
        }
        return Metcal.McRegistry.MetcalStorage;
    }

    /// <summary>The MetConnect backend's storage, which knows whether this is a mobile workstation.</summary>
    internal static MetConnect.Storage.MetConnectStorage mobile_db()
    {
        return mcs() as MetConnect.Storage.MetConnectStorage;
    }

    /// <summary>
    /// Signs in to the storage with the user of the command line (-u/-p for the MetConnect backend, the -l
    /// credentials for the Metteam backend); the MetConnect backend also needs a valid licence. Returns 1 when signed in.
    /// </summary>
    internal static int db_on()
    {
        MCLogger.Log("db_on()");
        IMetcalStorage storage = mcs();
        if (storage == null)
        {
            return 0;
        }

        bool signedIn = useMetConnect() ? storage.SignIn(Metcal.Cmd.UserName, Metcal.Cmd.Password) : storage.SignIn(null, Metcal.Cmd.Credentials);
        if (!signedIn)
        {
            MCLogger.Log("Sign in failed", LogVerbosity.Normal);
            return 0;
        }

        if (useMetConnect() && !storage.IsLicenseStillValid())
        {
            MCLogger.Log("No valid license", LogVerbosity.Normal);
            storage.SignOut();
            return 0;
        }

        isLoggedIn = true;
        return 1;
    }

    internal static bool cal_getAsset(ref IAsset uut, string assetNumber, bool showErrors)
    {
        uut = mcs().GetAsset(assetNumber, showErrors);
        return uut != null;
    }

    /// <summary>Asks for the asset's number and looks it up in the storage; 1 when one was chosen.</summary>
    internal static int cal_selectAsset(ref IAsset uut)
    {
        string assetNumber = askValue("Select_Asset", "Asset_Number");
        return assetNumber != null && cal_getAsset(ref uut, assetNumber, true) ? 1 : 0;
    }

    /// <summary>Asks for a work order and takes its asset from the storage; 1 when one was found.</summary>
    internal static int cal_get_Asset_from_Wo(ref IAsset uut)
    {
        string workOrder = askValue("Select_Work_Order", "Work_Order");
        uut = workOrder == null ? null : mcs().GetAssetByWorkOrder(workOrder);
        return uut != null ? 1 : 0;
    }

    /// <summary>
    /// Lets the user pick one of the procedures stored for the asset type; the uid of its
    /// type-procedure default, or null when none was picked.
    /// </summary>
    internal static string cal_selectProcedureForType(string typeUid)
    {
        IList<KeyValuePair<string, string>> procedures = mcs().GetProceduresForType(typeUid);
        if (procedures.Count == 0)
        {
            MCMessageBox.ShowDialog("No_Procedures_For_Type", WindowHelper.MainWindow);
            return null;
        }
        var dialog = new GenericDialog { Owner = WindowHelper.MainWindow, Title = L.Instance.__("Select_Procedure"), ItemLabelText = L.Instance.__("Procedure"), Choices = procedures.Select(p => p.Value).ToList() };
        return dialog.ShowDialog() == true && dialog.SelectedIndex >= 0 ? procedures[dialog.SelectedIndex].Key : null;
    }

    internal static string cal_getProcedureNameByTpdUid(string tpdUid)
    {
        return mcs().GetProcedureNameByTpdUid(tpdUid);
    }

    /// <summary>One value the user types; null when cancelled or left empty.</summary>
    private static string askValue(string title, string label)
    {
        var dialog = new GenericDialog { Owner = WindowHelper.MainWindow, Title = L.Instance.__(title), ItemLabelText = L.Instance.__(label) };
        return dialog.ShowDialog() == true && !string.IsNullOrWhiteSpace(dialog.ItemValue) ? dialog.ItemValue.Trim() : null;
    }

    /// <summary>The about box: the program's name and version.</summary>
    internal static void m_about()
    {
        MCMessageBox.ShowDialog($"{CommonTools.CurrentAppName} {VersionUtilites.MetcalVersionFormattedFull}", L.Instance.__("About"), MBImage.Information,
                                MBButton.OK, MBButton.OK, MBButtonOption.NonLocalized, WindowHelper.MainWindow);
    }

    /// <summary>Opens the topic of the program's help file (set at start); topic 0 opens its contents.</summary>
    internal static void mc_showHelp(uint topicID)
    {
        MCLogger.Log($"Help topic {topicID}", LogVerbosity.Verbose);
        if (topicID == 0)
        {
            HHInterop.HtmlHelp_DisplayTOC();
        }
        else
        {
            HHInterop.HtmlHelp_HelpContext(topicID);
        }
    }

    /// <summary>Makes the log file archive for support and tells the user where it is.</summary>
    internal static void ejgc()
    {
        string archive = createLogFileArchive();
        if (archive == null)
        {
            MCMessageBox.ShowErrorDialog("Log_Archive_Failed", WindowHelper.MainWindow);
            return;
        }
        MCMessageBox.ShowDialog(L.Instance.__("Log_Archive_Created") + Environment.NewLine + archive, L.Instance.__("Log_Archive"), MBImage.Information,
                                MBButton.OK, MBButton.OK, MBButtonOption.NonLocalized, WindowHelper.MainWindow);
    }

    /// <summary>
    /// Zips the files of the program's log folder, and under "storage/" the log archive the
    /// storage hands out, into the user's documents folder; the zip's path, or null when it
    /// could not be written.
    /// </summary>
    internal static string createLogFileArchive()
    {
        string zip = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), $"{MCLogger.Instance.LogName}_logs_{DateTime.Now:yyyyMMdd_HHmmss}.zip");
        string storageDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        try
        {
            Directory.CreateDirectory(storageDir);
            bool withStorage = Metcal.RunTime.DownloadStorageLogFileArchive(storageDir);
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                addFiles(archive, MCLogger.Instance.LogDirectory, string.Empty);
                if (withStorage)
                {
                    addFiles(archive, storageDir, "storage/");
                }
            }
            return zip;
        }
        catch (Exception ex)
        {
            MCLogger.Log(ex, true);
            return null;
        }
        finally
        {
            Directory.Delete(storageDir, true);
        }
    }

    private static void addFiles(ZipArchive archive, string directory, string prefix)
    {
        if (!Directory.Exists(directory))
        {
            return;
        }
        foreach (string file in Directory.GetFiles(directory))
        {
            // Today's log is still open for writing: read it beside its writer.
            using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Stream entry = archive.CreateEntry(prefix + Path.GetFileName(file)).Open())
            {
                source.CopyTo(entry);
            }
        }
    }

    /// <summary>
    /// Returns 0 when the asset is not found; otherwise *incal is 1 unless the asset's
    /// calibration due date has passed.
    /// </summary>
    internal static unsafe int db_asset_incal(sbyte* assetNumber, int* incal)
    {
        IAsset asset = db_getAsset(assetNumber);
        if (asset == null)
        {
            return 0;
        }
        *incal = (asset.CalibrationDueDate == null || asset.CalibrationDueDate.Value.Date >= DateTime.Today) ? 1 : 0;
        return 1;
    }

    /// <summary>Starts the program (a file name or path); 1 when it started, otherwise 0.</summary>
    internal static int tm_exec(string program)
    {
        try
        {
            return Process.Start(program) != null ? 1 : 0;
        }
        catch (Exception ex)
        {
            MCLogger.Log(ex, true);
            return 0;
        }
    }

    /// <summary>Asks for a procedure executable (.pxe); null when none was chosen.</summary>
    internal static string selectPxe()
    {
        using (var dialog = new OpenFileDialog { Filter = "*.pxe|*.pxe", CheckFileExists = true })
        {
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }
    }
}
