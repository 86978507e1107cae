/*
 * Part of Module1 that connects the program to its storage service and keeps per-device state in
 * native linked lists. db_configureBackend picks the storage type and server URL from the
 * configuration manager or a local startup.ini and saves any values it fills in. Most db_ methods
 * pass their arguments to the mcs() service and return its answer, covering assets, user accounts,
 * security groups, licenses and config-file transfer; db_off signs out and disposes the storage.
 * The second half works on raw sbyte strings and on udev and std_dev lists headed by bwhp and
 * bwhw, with bwhv and bwhq as shared cursors for the udev_next and dev_std_next walks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Metcal;
using Selmetra.Calibration.Configuration;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Instruments;
using Selmetra.Calibration.Metcal.Instruments.Enums;
using Selmetra.Calibration.Metcal.Instruments.Helpers;

internal partial class Module1
{

    /// <summary>
    /// Returns 1 when a storage type is known and its URL is available, and 0 otherwise. The
    /// storage type comes from the configuration manager, then from startup.ini, and is "metteam"
    /// if neither has one. The URL comes from the manager, then from the startup.ini key that has
    /// the same name as the keyword. Example: the manager has no storage set and startup.ini holds
    /// storage=metconnect plus a metconnect URL. The MET/CONNECT flag is set, the URL is copied
    /// into msConfig, and the settings are saved if the manager reports changes.
    /// </summary>
    internal static int db_configureBackend()
    {
        int result = 0;
        MetcalConfigurationManager msConfig = null;
        ConfigurationManager storageConfigMgr = null;
        string startupIni = null, section = null, metTeamKeyword = null, metConnectKeyword = null, storageKeyword = null, storageType = null, metteamUrl = null, metconnectUrl = null;

        MCLogger.Log("db_configureBackend()");
        // Cleared before the back end is chosen; nothing in this method sets it back to true.
        CommonTools.SetIsMetConnectAdminAccount(false);

        // Check for a local startup.ini file where common settings (such as storage type and connection URL) 
        //   may be found, in case they aren't in the current configuration manager.
        //   (MetTeam and MetConnect may have a common section in startup.ini that contains 
        //    common settings, though there should also be a section containing settings that
        //    are specific to one storage type.)
        section = "startup";
        metTeamKeyword = "metteam";
        metConnectKeyword = "metconnect";
        storageKeyword = "storage";

        msConfig = MetcalConfigurationManager.Instance;

        storageConfigMgr = new ConfigurationManager();

        startupIni = findStartupIni();

        // A storage type already held by the configuration manager wins; the storage type in
        // startup.ini is used only when none is set. Without either, MET/TEAM is the default.
        bool startupLoaded = !String.IsNullOrEmpty(startupIni) && storageConfigMgr.LoadSettings(startupIni, false);
        storageType = msConfig.Storage;
        if (String.IsNullOrEmpty(storageType))
        {
            // Storage type is not already configured, so use default and check for startup.ini local configuration
            storageType = metTeamKeyword;

            if (!String.IsNullOrEmpty(startupIni))
            {
                // The startup.ini settings are loaded before this branch, so the later URL
                // lookups can use them whether or not the storage type came from startup.ini.
                if (startupLoaded)
                {
                    // Yes, a configuration file was found locally...
                    if (storageConfigMgr.TryGetValue(section, storageKeyword, ref storageType))
                    {
                        msConfig.Storage = storageType;
                    }
                }
            }
        }

        // The comparison ignores case, so "MetConnect" also matches. Any value other than the two
        // keywords reaches the final else and returns 0 without saving.
        if (storageType.Equals(metConnectKeyword, StringComparison.OrdinalIgnoreCase))
        {
            MCLogger.Log("Using MET/CONNECT Storage...");
            Module1.setMetConnect(true);

            metconnectUrl = msConfig.MetConnectServerUrl;
            if (String.IsNullOrEmpty(metconnectUrl))
            {
                // URL is not already configured, so check for startup.ini local configuration
                if (storageConfigMgr.TryGetValue(section, metConnectKeyword, ref metconnectUrl))
                {
                    msConfig.MetConnectServerUrl = metconnectUrl;
                }
                // With no URL from either source this returns 0, but the storage flag set just
                // above stays set.
                if (String.IsNullOrEmpty(metconnectUrl))
                {
                    MCLogger.Log("No MET/CONNECT connection URL defined!", LogVerbosity.Normal);
                    result = 0;
                    return result;
                }
                else
                {
                    MCLogger.Log("MET/CONNECT URL: " + metconnectUrl, LogVerbosity.Normal);
                }
            }
        }
        else if (storageType.Equals(metTeamKeyword, StringComparison.OrdinalIgnoreCase))
        {
            MCLogger.Log("Using MET/TEAM Storage...");
            Module1.setMetTeam(true);

            metteamUrl = msConfig.MetTeamServerUrl;
            if (String.IsNullOrEmpty(metteamUrl))
            {
                // URL is not already configured, so check for startup.ini local configuration
                if (storageConfigMgr.TryGetValue(section, metTeamKeyword, ref metteamUrl))
                {
                    msConfig.MetTeamServerUrl = metteamUrl;
                }
                if (String.IsNullOrEmpty(metteamUrl))
                {
                    MCLogger.Log("No MET/TEAM connection URL defined!", LogVerbosity.Normal);
                    result = 0;
                    return result;
                }
                else
                {
                    MCLogger.Log("MET/TEAM URL: " + metteamUrl, LogVerbosity.Normal);
                }
            }
        }
        else
        {
            MCLogger.Log("Neither MET/TEAM Storage nor MET/CONNECT Storage is specified - cannot continue.");
            result = 0;
            return result;
        }

        // Reached only after a storage type and URL are settled. The early returns above skip this
        // save, so values copied from startup.ini in a failed run are not stored by this method. A
        // failed save is only logged, and the result is still 1.
        if (msConfig.IsDirty)
        {
            if (!msConfig.SaveSettings())
            {
                MCLogger.Log(msConfig.MessageQueue);
            }
        }

        result = 1;

        return result;
    }

    //+
    //  db_off -- shut down connection to database.
    //-
    internal static void db_off()
    {
        MCLogger.Log("db_off()");
        mcs().SignOut();
        IDisposable disposable;
        // Sign-out runs first in every case. Only the MET/CONNECT path releases the license and
        // clears isLoggedIn; both paths dispose the storage object if it implements IDisposable.
        if (Module1.useMetConnect())
        {
            //Clear login info (disconnect/logged out from database)
            MCLogger.Log("Releasing license...", LogVerbosity.Normal);
            mcs().ReleaseLicense();

            //Clear login info (disconnect/logged out from database)
            MCLogger.Log("Deleting storage library...", LogVerbosity.Normal);
            disposable = McRegistry.MetcalStorage as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            Module1.isLoggedIn = false;
        }
        else
        {
            disposable = McRegistry.MetcalStorage as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    //+
    //  db_reset -- called when database has changed.
    //-
    internal static void db_reset()
    {
        Module1.bwbh = 0;
    }

    internal static int db_ChangePassword()
    {
        return 1;
    }

    internal static bool db_Enabled()
    {
        // In this file the flag is only ever cleared, in db_off's MET/CONNECT path.
        return Module1.isLoggedIn;
    }

    /// <summary>
    /// The native string is converted with strUtf8. Any exception is reported through errp with the
    /// asset number and turns into -1, so callers can tell a failure apart from a count of zero.
    /// </summary>
    internal static unsafe int db_GetCalRecCount(sbyte* assetNumber)
    {
        int result;
        try
        {
            result = mcs().GetCalibrationCount(strUtf8(assetNumber));
        }
        catch (Exception)
        {
            errp(1722, assetNumber);
            result = -1;
        }
        return result;
    }

    internal static unsafe Metcal.Storage.IAsset db_getAsset(sbyte* assetNumber)
    {
        // Unlike db_GetCalRecCount, this catches nothing, so service exceptions reach the caller;
        // db_assetExists inherits this.
        return mcs().GetAsset(strUtf8(assetNumber), false);
    }

    internal static unsafe bool db_assetExists(sbyte* assetNumber)
    {
        return db_getAsset(assetNumber) != null;
    }

    internal static bool eepl()
    {
        bool result;
        string startupIni = null;
        ConfigurationManager storageConfigMgr = null;
        string requiredMetcalVersionString = null;
        Version metcalRequiredVersion = null;
        Version metcalCurrentVersion = null;
        MCLogger.Log("Getting required version...");
        startupIni = Path.Combine(MetcalConfigurationManager.Instance.SharedDirectory, "startup.ini");

        if (!File.Exists(startupIni))
        {
            result = true;
            return result;
        }

        storageConfigMgr = new ConfigurationManager();
        if (!storageConfigMgr.LoadSettings(startupIni, false))
        {
            MCLogger.Log(storageConfigMgr.MessageQueue);
            result = true;
            return result;
        }

        requiredMetcalVersionString = string.Empty;

        if (storageConfigMgr.TryGetValue("Startup", "MetcalVersion", ref requiredMetcalVersionString))
        {
            MCLogger.Log(String.Format("Required version: {0}", requiredMetcalVersionString), Selmetra.Calibration.Metcal.Helpers.LogVerbosity.Normal);
        }

        if (string.IsNullOrWhiteSpace(requiredMetcalVersionString))
        {
            result = true;
            return result;
        }

        try
        {
            // new Version throws on text it cannot parse, and that lands in the catch below with
            // the same error dialog as a missing version.
            metcalRequiredVersion = new Version(requiredMetcalVersionString);

            metcalCurrentVersion = VersionUtilites.MetcalVersion;

            // The parsed value is never null here, so in practice this catches a current version
            // that VersionUtilites cannot supply.
            if (metcalRequiredVersion == null || metcalCurrentVersion == null)
            {
                MCMessageBox.ShowErrorDialog("FAILED_GETTING_VERSION", WindowHelper.MainWindow);

                result = false;
                return result;
            }

            if (metcalCurrentVersion.Major == metcalRequiredVersion.Major &&
                metcalCurrentVersion.Minor == metcalRequiredVersion.Minor &&
                metcalCurrentVersion.Build == metcalRequiredVersion.Build)
            {
                result = true;
            }
            else
            {
                MCMessageBox.ShowErrorDialog("MC_VERSION_MISMATCH", WindowHelper.MainWindow);

                result = false;
            }
        }
        catch (Exception)
        {
            MCMessageBox.ShowErrorDialog("FAILED_GETTING_VERSION", WindowHelper.MainWindow);

            result = false;
        }

        return result;
    }

    /// <summary>
    /// Each wrapper from here down to db_remove_user_from_security_group hands its arguments to the
    /// matching mcs() method and returns the result unchanged; none of them catches exceptions.
    /// </summary>
    internal static bool db_add_update_user_account(UserAccount user, bool silent)
    {
        return mcs().AddUpdateUserAccount(user, silent);
    }

    internal static bool db_delete_user_account(Guid id)
    {
        return mcs().DeleteUserAccount(id);
    }

    internal static string db_current_user_name()
    {
        return mcs().UserName;
    }

    internal static List<UserAccount> db_get_all_user_accounts(bool includeInactive, bool includeDeleted)
    {
        return mcs().GetAllUserAccounts(includeInactive, includeDeleted);
    }

    internal static UserAccount db_get_user_account(Guid userId)
    {
        return mcs().GetUserAccount(userId);
    }

    internal static List<SecurityGroupItem> db_get_all_security_groups(bool silent)
    {
        return mcs().GetAllSecurityGroups(silent);
    }

    internal static List<UserAccount> db_get_all_members_for_security_group(Guid id)
    {
        return mcs().GetAllMembersForSecurityGroup(id);
    }

    internal static List<SecurityPermissionItem> db_get_all_permissions_for_group(Guid groupID)
    {
        return mcs().GetAllPermissionsForGroup(groupID);
    }

    internal static List<SecurityUserGroupItem> db_get_all_groups_for_user(Guid userID)
    {
        return mcs().GetAllGroupsForUser(userID);
    }

    internal static bool db_set_permission_for_group(Guid groupID, Guid permissionSecurityLinkID, bool isActive)
    {
        return mcs().SetPermissionForGroup(groupID, permissionSecurityLinkID, isActive);
    }

    internal static bool db_delete_security_group(Guid id)
    {
        return mcs().DeleteSecurityGroup(id);
    }

    internal static bool db_add_security_group(string groupName, Guid groupID)
    {
        return mcs().AddSecurityGroup(groupName, groupID);
    }

    internal static bool db_add_user_to_security_group(Guid groupID, Guid userID, bool silent)
    {
        return mcs().AddUserToSecurityGroup(groupID, userID, silent);
    }

    internal static bool db_remove_user_from_security_group(Guid groupID, Guid userID)
    {
        return mcs().RemoveUserFromSecurityGroup(groupID, userID);
    }

    internal static List<AssetIntervalInfo> db_get_all_assets_interval_info(string instrumentList)
    {
        return mcs().GetAllAssetsIntervalInfo(instrumentList);
    }

    internal static bool db_save_assets_interval_info(AssetIntervalInfo assetIntervalInfo)
    {
        // The local instrument configuration is updated first, so it changes even when
        // SaveAssetIntervalInfo then returns false.
        InstrumentConfigurationManager.Instance.UpdateDeviceInterval(assetIntervalInfo.AssetNumber,
            assetIntervalInfo.Interval, 
            assetIntervalInfo.IntervalUnits);

        return mcs().SaveAssetIntervalInfo(assetIntervalInfo);
    }

    internal static List<LicenseInUse> db_get_all_licenses_in_use()
    {
        // The license methods down to db_is_license_expired pass straight through to mcs() as
        // well.
        List<LicenseInUse> result = mcs().GetAllLicensesInUse();
        return result;
    }

    internal static int db_get_total_license_count()
    {
        int result = mcs().GetTotalLicenseCount();
        return result;
    }

    internal static int db_get_available_license_count()
    {
        int result = mcs().GetAvailableLicenseCount();
        return result;
    }

    internal static int db_get_licenses_in_use_count()
    {
        int result = mcs().GetLicensesInUseCount("");
        return result;
    }

    internal static bool db_apply_licenses(string licenseData)
    {
        bool result = mcs().ApplyLicenses(licenseData);
        return result;
    }

    internal static bool db_force_release_license(string workstation)
    {
        bool result = mcs().ForceReleaseLicense(workstation);
        return result;
    }

    internal static string db_generate_license_request(
        string CompanyName, 
        string MailingAddress, 
        string Zip, 
        string Country,
        string ContactName, 
        string Telephone, 
        string ProductCodes, 
        string appVersion, 
        string GoldNumber)
    {
        // Arguments are passed in the same order they are received.
        string result = mcs().GenerateLicenseRequest(
            CompanyName, 
            MailingAddress, 
            Zip, 
            Country,
            ContactName, 
            Telephone,
            ProductCodes,
            appVersion,
            GoldNumber);
        return result;
    }
    internal static bool db_is_license_still_valid()
    {
        bool result = mcs().IsLicenseStillValid();
        return result;
    }

    internal static DateTime db_get_license_expiration_date()
    {
        DateTime result = mcs().GetLicenseExpirationDate();
        return result;
    }

    internal static bool db_is_license_expired()
    {
        bool result = mcs().IsLicenseExpired();
        return result;
    }


    /// <summary>
    /// Returns 1 when both uploads succeed, -1 when the metcal.ini upload fails (the second upload
    /// is then not tried), and -2 when the instrument configuration upload fails. Only the first
    /// upload carries the notes; the second sends an empty string.
    /// </summary>
    internal static int db_persistConfigFiles(string computerName, string friendlyName, string notes)
    {
        string filePath = null;

        MCLogger.Log("db_persistConfigFiles", LogVerbosity.Verbose);

        filePath = MetcalPath.MetcalIni;

        if (!mcs().UploadConfigFile(filePath,computerName,friendlyName,notes))
        {
            return -1;
        }

        filePath = MetcalConfigurationManager.Instance.InstrumentConfigurationFile;

        if (!mcs().UploadConfigFile(filePath, computerName, friendlyName, string.Empty))
        {
            return -2;
        }

        return 1;
    }

    /// <summary>
    /// Maps the download result to what the caller must do: 0 means download is disabled and there
    /// is nothing to do, and 2 means files were fetched and must be copied. Any other result, for
    /// example -2 for a missing instrument path, falls back to uploading this workstation's files;
    /// that gives 1 if db_persistConfigFiles returns 1 and -1 otherwise. An exception also gives
    /// -1.
    /// </summary>
    internal static int db_getOrSetConfigFilesFromDB(bool notesOnly)
    {
        int retVal;
        string computerName = null;
        string friendlyName = null;

        MCLogger.Log("db_getOrSetConfigFilesFromDB", LogVerbosity.Verbose);
        MCLogger.Log(String.Format("  notesOnly: {0}", notesOnly), LogVerbosity.Normal);

        retVal = 0;

        try
        {
            computerName = Environment.MachineName;
            friendlyName = MetcalConfigurationManager.Instance.WorkstationId;

            retVal = Module1.db_retrieveConfigFiles(computerName, friendlyName, false, notesOnly);

            switch (retVal)
            {
                case 0: // Download disabled for this workstation

                    MCLogger.Log("db_getOrSetConfigFilesFromDB - Configuration file download is disabled by System Default setting", Selmetra.Calibration.Metcal.Helpers.LogVerbosity.Normal);

                    retVal = 0; // Nothing else to do, 
                    break;

                case 1: // Success

                    MCLogger.Log("db_getOrSetConfigFilesFromDB - Successfully downloaded configuration files and/or notes from the database", Selmetra.Calibration.Metcal.Helpers.LogVerbosity.Normal);

                    retVal = 2; // Files were downloaded into ./shared, inform caller that they must be copied to appropriate area
                    break;

                case -1: // Cable, wireless access point or server problem
                default:

                    MCLogger.Log("db_getOrSetConfigFilesFromDB - Configuration file download failed - attempting to upload configuration files to the database...", Selmetra.Calibration.Metcal.Helpers.LogVerbosity.Normal);

                    // WorkstationNotes was just set during the download attempt, so the upload
                    // sends back those notes, or an empty string if the first download returned
                    // null.
                    retVal = db_persistConfigFiles(computerName, friendlyName, CommonTools.WorkstationNotes) == 1 ? 1 : -1; // Attempt to upload config. files
                    break;
            }

        }
        catch (Exception ex)
        {
            retVal = -1;

            MCLogger.Log(ex, true);
        }

        return retVal;
    }

    /// <summary>
    /// Returns 1 on success, and also when notesOnly is set, since only the notes download runs
    /// then. Returns 0 when not imitating and the system defaults lack the download key, -1 when
    /// the second download returns null, and -2 when the instrument path is missing or its download
    /// returns null. Only the presence of the key is tested, not its value.
    /// </summary>
    internal static int db_retrieveConfigFiles(string computerName, string friendlyName, bool imitating, bool notesOnly)
    {
        int i;
        string[] text;
        string instrumentConfigIni;
        string metcalIni = null;
        MetConnectService.ConfigFile metcalConfigFile = null;
        MetConnectService.ConfigFile instrumentConfigFile = null;
        IDictionary<string, string> systemDefaults = null;

        MCLogger.Log("db_retrieveConfigFiles", LogVerbosity.Verbose);
        MCLogger.Log(String.Format("  computerName: {0}", computerName), LogVerbosity.Normal);
        MCLogger.Log(String.Format("  friendlyName: {0}", friendlyName), LogVerbosity.Normal);
        MCLogger.Log(String.Format("  imitating: {0}", imitating), LogVerbosity.Normal);
        MCLogger.Log(String.Format("  notesOnly: {0}", notesOnly), LogVerbosity.Normal);

        metcalIni = MetcalPath.MetcalIni;

        metcalConfigFile = (MetConnectService.ConfigFile)mcs().DownloadConfigFile(metcalIni, computerName, friendlyName, true);
        // The notes come from this first download, which passes true; a null result leaves the
        // notes empty rather than null.
        CommonTools.WorkstationNotes = (metcalConfigFile == null) ? string.Empty : metcalConfigFile.mNotes;

        if (!notesOnly)
        { 
            if (!imitating)
            {
                systemDefaults = mcs().GetSystemDefaults();

                if (!systemDefaults.ContainsKey("Download config files from database on startup"))
                {
                    return 0;
                }
            }

            // The same metcal.ini path is requested again, this time with false; if this returns
            // null the method stops before reading the file.
            instrumentConfigFile = (MetConnectService.ConfigFile)mcs().DownloadConfigFile(metcalIni, computerName, friendlyName, false);
            if (instrumentConfigFile == null)
            {
                return -1;
            }

            // Get the location of the instrument configuration file from the metcal.ini file
            text = File.ReadAllLines(metcalIni);

            instrumentConfigIni = string.Empty;
            // Takes the first line that starts with "config" but not "configfiles", so a line like
            // "configuration=x" also matches. The match is case-sensitive, so "Config=" does not.
            // The value is everything after the first '='. Example: "config=C:\cal\inst.ini" gives
            // "C:\cal\inst.ini". A matching line with no '=' makes IndexOf return -1, and the
            // whole line is used.
            for (i = 0; i < text.Length; i++)
            {
                if (text[i].StartsWith("config") && !text[i].StartsWith("configfiles"))
                {
                    instrumentConfigIni = text[i].Substring(text[i].IndexOf("=") + 1);
                    break;
                }
            }

            if (string.IsNullOrEmpty(instrumentConfigIni))
            {
                MCLogger.Log("db_retrieveConfigFiles - Instrument configuration file path not found in metcal.ini", Selmetra.Calibration.Metcal.Helpers.LogVerbosity.Normal);
                return -2;
            }

            // Download the instrument configuration file using the path stored in metcal.ini
            instrumentConfigFile = (MetConnectService.ConfigFile)mcs().DownloadConfigFile(instrumentConfigIni, computerName, friendlyName, false);

            if (instrumentConfigFile == null)
            {
                return -2;
            }
        }

        return 1;
    }
    internal static int delay(uint ms)
    {
        // Polls peek_break_msg in a busy loop and returns 0 as soon as it reports a break. A full
        // wait returns 1, and ms = 0 returns 1 without polling at all.
        uint now = GetTickCount(), t, remaining = ms;
        // The loop runs until the adjusted remaining count is used up; a pending break message ends
        // the wait early and returns 0, while a full wait returns 1.
        for (t = now; (t - now) < remaining;)
        {
            if (peek_break_msg() != 0)
            {
                return 0;
            }
            t = GetTickCount();
            // A tick count below the start value triggers this adjustment. The span already
            // counted is taken off remaining and the start moves to t. Example: now = 0x7ffffff0
            // and t = 0x10 give forward = 15 + 16 = 31. With remaining 100 this leaves 69 to wait
            // from 0x10; with remaining 31 or less the loop ends and returns 1.
            if (t < now)
            {
                uint forward = 0x7fffffff - now + t;
                if (remaining > forward)
                {
                    remaining -= forward;
                    now = t;
                }
                else
                    break;
            }
        }
        return 1;
    }

    internal static unsafe int dev_addr(ushort code, addr* addr)
    {
        // Forwards to dev_addr_ with 1 as its third argument.
        return dev_addr_(code, addr, 1);
    }

    internal static ushort dev_serialOutputTerminator(ushort deviceCode)
    {
        ushort result;
        // Only the three listed codes ask a helper for their terminator, and two of them share the
        // same helper; every other device gets 10.
        switch (deviceCode)
        {
        case 113:// 525_CODE
            result = _525_serialOutputTerminator();
            break;
        case 191:// 7526_CODE
            result = _525_7526_serialOutputTerminator();
            break;
        case 294:// 5522_CODE
            result = _525_7526_serialOutputTerminator();
            break;
        default:
            result = 10; // ASCII for Newline
            break;
        }
        return result;
    }

    internal static unsafe sbyte* devname(ushort code)
    {
        // A null name is reported through errp with the code, but null is still returned, so
        // callers must check it.
        sbyte* text = dev_name(code);
        if (text == null)
        {
            errp(2915, code);
        }
        return text;
    }

    internal static unsafe ushort attrcode(ushort dev, sbyte* name)
    {
        // The attribute code returned by DeviceHelper is cut down to ushort.
        return (ushort)DeviceHelper.AttributeCode((DeviceCode)dev, strUtf8(name));
    }

    internal static unsafe bool checkXREFString(sbyte* str)
    {
        bool result;
        // Matches "XREF" in any letter case as a prefix, so "xref12" also matches. Because &&
        // stops at the first mismatch, a string shorter than four characters hits its terminator,
        // which fails the test, and nothing past it is read.
        if (toupper(str[0]) == 'X' && toupper(str[1]) == 'R' && toupper(str[2]) == 'E' && toupper(str[3]) == 'F')
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Searches for a '[' followed by optional blanks and XREF. On a match it moves past the
    /// closing ']' and any following blanks, writes that position back into *ptr and returns 1.
    /// Example: "a [ xref 3 ]  rest" leaves *ptr at "rest". With no match it returns 0 and *ptr is
    /// unchanged.
    /// </summary>
    internal static unsafe ushort find_xref(sbyte** ptr)
    {
        ushort result = 0;
        if (ptr == null || *ptr == null)
        {
            return result;
        }

        sbyte* str = *ptr;
        while (*str != 0)
        {
            while (*str != 0 && *str != '[')
            {
                str++;
            }
            if (*str == 0)
            {
                break;
            }
            str++;
            while (*str == ' ' || *str == '\t')
            {
                str++;
            }
            // A bracket without XREF does not end the search; scanning continues from here to the
            // next '['.
            if (!checkXREFString(str))
            {
                continue;
            }
            while (*str != 0 && *str != ']')
            {
                str++;
            }
            // If there is no closing ']', str stays on the terminator and *ptr ends up pointing at
            // the empty end of the string, with 1 still returned.
            if (*str != 0)
            {
                str++;
            }
            while (*str == ' ' || *str == '\t')
            {
                str++;
            }
            *ptr = str;
            result = 1;
            break;
        }
        return result;
    }


    internal static unsafe short udev_getstat(sbyte* name)
    {
        // Linear search of the bwhp list; the first node with the name wins, and -1 means no node
        // has it.
        udev* item = bwhp;
        while (item != null)
        {
            if (eq(name, item->name))
            {
                return (short)item->stat;
            }
            item = item->next;
        }
        return -1;
    }

    internal static unsafe bool udev_non_manual_exists(sbyte* name)
    {
        // True when any bwhp node has the name. The stat bits are not checked, and unlike
        // udev_exists the bwhw list is not searched.
        udev* item = bwhp;
        while (item != null)
        {
            if (eq(name, item->name))
            {
                return true;
            }
            item = item->next;
        }
        return false;
    }


    internal static unsafe bool udev_exists(sbyte* name)
    {
        // Searches the bwhp list first and then the bwhw list; a match in either gives true.
        udev* item = bwhp;
        std_dev* std = null;
        while (item != null)
        {
            if (eq(name, item->name))
            {
                return true;
            }
            item = item->next;
        }
        std = bwhw;
        while (std != null)
        {
            if (eq(name, std->name))
            {
                return true;
            }
            std = std->next;
        }
        return false;
    }

    internal static unsafe int udev_setstat(sbyte* name, ushort stat, ushort clear)
    {
        // clear == 1 clears the given bits, and any other value sets them. Example: stat 0b0101
        // with bits 0b0100 and clear 1 becomes 0b0001. A null name changes every node and returns
        // 1. A name changes only the first match and returns 1, or 0 if nothing matched.
        udev* item = bwhp;
        while (item != null)
        {
            if (name == null || eq(name, item->name))
            {
                if (clear == 1)
                {
                    item->stat = (ushort)(item->stat & ~stat);
                }
                else
                {
                    item->stat = (ushort)(item->stat | stat);
                }
                if (name != null)
                {
                    return 1;
                }
            }
            item = item->next;
        }
        int result;
        if (name != null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    internal static unsafe int udev_count()
    {
        udev* item = null;
        int num = 0;
        for (item = bwhp; item != null; item = item->next)
        {
            num++;
        }
        return num;
    }

    /// <summary>
    /// next == 0 restarts the shared cursor at the list head, and any other value continues from
    /// it. Example: for a list A then B, calls with 0, 1 and 1 return A, B and null. Because bwhv
    /// is shared, two walks that run at the same time move the same cursor.
    /// </summary>
    internal static unsafe sbyte* udev_next(int next)
    {
        sbyte* result;
        if (next == 0)
        {
            bwhv = bwhp;
        }
        if (bwhv != null)
        {
            udev* item = bwhv;
            bwhv = bwhv->next;
            result = item->name;
        }
        else
        {
            result = null;
        }
        return result;
    }


    internal static unsafe sbyte* udev_name(addr* addr)
    {
        // The search stops at the first node whose address matches through eeuf. If that node has
        // bit 1 of stat set, null is returned and later nodes with the same address are not
        // checked.
        sbyte* result = null;
        udev* item = bwhp;
        while (item != null)
        {
            if (eeuf(addr, &item->addr) != 0)
            {
                if ((item->stat & 1) == 0)
                {
                    result = item->name;
                }
                break;
            }
            item = item->next;
        }
        return result;
    }

    internal static void dev_init()
    {
        bwhm = 0;
    }

    internal static int dev_incomplete()
    {
        return bwhm;
    }

    internal static int dev_make_sct_from_icm_ext()
    {
        return eett();
    }

    internal static unsafe udev* eetv(sbyte* name, int lineno)
    {
        // Allocates a zeroed 406-byte node and a separate 67-byte name buffer. If the buffer
        // allocation fails, the node is freed, so null is returned with nothing left allocated.
        // The name argument is used only in the error report; it is not copied and the node is not
        // linked into any list.
        udev* result = (udev*)malloc(406u);
        if (result != null)
        {
            memset(result, 0, 406u);
            result->name = (sbyte*)malloc(67u);
            if (result->name == null)
            {
                free(result);
                result = null;
            }
        }
        if (result == null)
        {
            // A nonzero lineno picks the errp form that includes the line number.
            if (lineno != 0)
            {
                errp(2925, name, lineno);
            }
            else
            {
                errp(2898, name);
            }
        }
        return result;
    }

    /// <summary>
    /// Same cursor pattern as udev_next, applied to the bwhw list through bwhq.
    /// </summary>
    internal static unsafe sbyte* dev_std_next(int next)
    {
        sbyte* result;
        if (next == 0)
        {
            bwhq = bwhw;
        }
        if (bwhq != null)
        {
            std_dev* std_dev = bwhq;
            bwhq = bwhq->next;
            result = std_dev->name;
        }
        else
        {
            result = null;
        }
        return result;
    }

    internal static unsafe void dev_free_asset_list(dev_asset* list)
    {
        dev_asset* node = null;
        dev_asset* next = null;
        // next is read before each node is freed, because the node's memory cannot be used after
        // free.
        for (node = list; node != null; node = next)
        {
            next = node->next;
            free(node);
        }
    }

    internal static unsafe int dev_is_890x(addr* addr)
    {
        // Returns 1 only for device codes 73, 74 and 75 and 0 for everything else.
        ushort code = (ushort)addrdev(addr);
        bool result = true;
        if (code != 73)
        {
            if (code != 74)
            {
                if (code != 75)
                {
                    result = false;
                }
            }
        }

        return (result) ? 1 : 0;
    }

    internal static unsafe short dev_std_getstat(sbyte* name)
    {
        // The first bwhw node with the name supplies the status; if the loop runs off the end,
        // item is null and -1 is returned.
        std_dev* item = bwhw;
        short result = default;
        while (item != null)
        {
            if (eq(name, item->name))
            {
                result = (short)item->stat;
                break;
            }
            else
            {
                item = item->next;
            }
        }
        short num;
        if (item != null)
        {
            num = result;
        }
        else
        {
                num = -1;
        }
        return num;
    }
}
