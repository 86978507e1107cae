using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Metcal.Storage;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;

// The state of the command line and of the storage backend, the storage the program works
// through, and the calls to the host system.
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
