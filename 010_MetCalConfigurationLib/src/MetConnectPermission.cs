/*
 * Decides visibility and enabled state of securable items from a comma-separated list of granted
 * names read from RunTime. Each securable item maps to either a display name or a marker from
 * Constants; markers fix the answer, while names are uppercased and looked up in a table of
 * (visible, enabled) pairs. That table is built on the first query: defaults first, then every
 * granted name is raised to (true, true), except mobile-restricted names on a mobile workstation.
 * ResetPermissions drops the table so the next query rebuilds it from the current configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selmetra.Calibration.Metcal.Enums;
using Metcal;

namespace MetCalConfigurationLib
{
    public class MetConnectPermission : IMetCalProperty
    {
        /// <summary>
        /// Keys are uppercased permission names; Item1 is visible, Item2 is enabled. Null means not
        /// yet parsed or reset, which triggers a rebuild on the next query.
        /// </summary>
        private Dictionary<string, Tuple<bool, bool>> _setPermissions;
        /// <summary>
        /// Several setup and run items share "Run Procedure", so granting that one name unlocks all
        /// of them together.
        /// </summary>
        private Dictionary<SecurableItem, string> _mapToSecurableItem;
        /// <summary>
        /// Every name that can be granted; only these become keys, so configuration entries outside
        /// this list are ignored.
        /// </summary>
        private readonly List<string> _allMetConnectPermissions = new List<string>(){ "Change Password", "Configured Instruments", "Configure View", "Edit Results", "Editor Settings", "Edit Prompt Files", "Export Data",
            "Edit CalStudio Settings", "Edit Export Settings", "Edit OptiCal™ API Key", "Files and Folders Settings", "Instrument Configuration Settings", "Instrument Control Settings", "Manage Licenses", "Manage Security Groups and Permissions", "Manage Users",
            "Metrology Settings", "Mobile Check Out", "OptiCal™ Configuration", "Post Test Dialog Settings", "Push Results To CalStudio Manually", "Results Settings",
            "Results View", "Runtime Settings", "Run Editor", "Run Procedure", "Safety Settings", "Simulation mode", "Simulation Mode Settings", "Workstation Configuration Settings", "Temperature and Humidity Settings"};

        /// <summary>
        /// Names that stay at their defaults on a mobile workstation even when granted; compared
        /// case-insensitively because parsed entries are uppercase.
        /// </summary>
        private readonly List<string> _denyOnMobile = new List<string>() { "Change Password", "Edit OptiCal™ API Key", "Manage Licenses", "Manage Security Groups and Permissions", "Manage Users" };

        public MetConnectPermission()
        {
            SetUpMapping();
        }
        
        public void ResetPermissions()
        {
            // Only the cached table is dropped; the mapping stays because it does not depend on
            // configuration.
            _setPermissions = null;
        }

        /// <summary>
        /// Visible only if the item is mapped and either its marker says visible or its name's
        /// table entry has Item1 set; unmapped items and names absent from the table answer false.
        /// </summary>
        public bool IsVisible(SecurableItem securableItem)
        {
            bool isVisible = false;

            if (_setPermissions == null)
            {
                ParsePermissions();
            }

            // Example: RUNTEST maps to "Run Procedure", looked up as "RUN PROCEDURE"; with
            // configuration "Run Procedure" that entry is (true, true), so the item is visible.
            if (_mapToSecurableItem.TryGetValue(securableItem, out string cField))
            {
                // Markers are checked before the table, so these items ignore configuration
                // entirely.
                if (cField.Equals(Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE) || cField.Equals(Constants.NOT_MAPPED_VIS_FALSE_ENABLED_TRUE))
                {
                    isVisible = false;
                }
                else if (cField.Equals(Constants.NOT_MAPPED_VIS_TRUE_ENABLED_FALSE) || cField.Equals(Constants.NOT_MAPPED_VIS_TRUE_ENABLED_TRUE))
                {
                    isVisible = true;
                }
                else if (_setPermissions.TryGetValue(cField.ToUpper(), out Tuple<bool, bool> permission))
                {
                    isVisible = permission.Item1;
                }
            }

            return isVisible;
        }

        /// <summary>
        /// Mirrors IsVisible but reads Item2, and groups the markers by their enabled part rather
        /// than their visible part.
        /// </summary>
        public bool IsEnabled(SecurableItem securableItem)
        {
            bool isEnabled = false;

            if (_setPermissions == null)
            {
                ParsePermissions();
            }

            if (_mapToSecurableItem.TryGetValue(securableItem, out string cField))
            {
                if (cField.Equals(Constants.NOT_MAPPED_VIS_TRUE_ENABLED_FALSE) || cField.Equals(Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE))
                {
                    isEnabled = false;
                }
                else if (cField.Equals(Constants.NOT_MAPPED_VIS_FALSE_ENABLED_TRUE) || cField.Equals(Constants.NOT_MAPPED_VIS_TRUE_ENABLED_TRUE))
                {
                    isEnabled = true;
                }
                else if (_setPermissions.TryGetValue(cField.ToUpper(), out Tuple<bool, bool> permission))
                {
                    // With defaults only, a settings name such as "Metrology Settings" yields
                    // (true, false): shown but disabled.
                    isEnabled = permission.Item2;
                }
            }

            return isEnabled;
        }

        /// <summary>
        /// Repeats the callers' null check so a direct call returns early instead of rebuilding an
        /// existing table.
        /// </summary>
        private void ParsePermissions()
        {
            if (_setPermissions != null)
            {
                return;
            }

            // Defaults are installed before reading configuration, so a null configuration leaves
            // every name at its default rather than leaving the table null.
            SetDefaultPermissions();

            // Uppercasing the whole string lets each split entry match the uppercased keys
            // directly.
            string security = RunTime.GetSecurityConfiguration()?.ToUpper();

            // Example: "Run Procedure,Manage Users" becomes "RUN PROCEDURE" and "MANAGE USERS".
            string[] currentPermissions = security?.Split(',');

            if (currentPermissions == null)
            {
                return;
            }

            foreach (string field in currentPermissions)
            {
                // Entries that are not known names are skipped and have no effect.
                if (_setPermissions.ContainsKey(field))
                {
                    // On a mobile workstation "MANAGE USERS" from the example is skipped and stays
                    // (false, false), while "RUN PROCEDURE" is still granted.
                    if (RunTime.IsMobileWorkstation && _denyOnMobile.Contains(field, StringComparer.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // A grant always means both visible and enabled; repeating a name sets the
                    // same pair again.
                    _setPermissions[field] = new Tuple<bool, bool>(true, true);
                }
            }
        }

        /// <summary>
        /// Builds a fresh table from the full name list; the listed settings-type names default to
        /// visible but disabled, all other names to hidden and disabled.
        /// </summary>
        private void SetDefaultPermissions()
        {
            _setPermissions = new Dictionary<string, Tuple<bool, bool>>();

            foreach (string field in _allMetConnectPermissions)
            {
                if (field.Equals("Configured Instruments") || field.Equals("Instrument Control Settings") || field.Equals("Instrument Configuration Settings")
                    || field.Equals("Simulation Mode Settings") || field.Equals("Files and Folders Settings") || field.Equals("Metrology Settings")
                    || field.Equals("Post Test Dialog Settings") || field.Equals("Results Settings") || field.Equals("Runtime Settings")
                    || field.Equals("Safety Settings") || field.Equals("Temperature and Humidity Settings") || field.Equals("Workstation Configuration Settings") 
                    || field.Equals("Edit Results") || field.Equals("OptiCal™ Configuration"))
                {
                    // Keys are stored uppercased to match the uppercased lookups in IsVisible,
                    // IsEnabled and ParsePermissions.
                    _setPermissions.Add(field.ToUpper(), new Tuple<bool, bool>(true, false));
                }
                else
                {
                    _setPermissions.Add(field.ToUpper(), new Tuple<bool, bool>(false, false));
                }
            }
        }

        private void SetUpMapping()
        {
            // Items absent from this dictionary answer false for both queries; the first three
            // entries use a marker and are always hidden and disabled here.
            _mapToSecurableItem = new Dictionary<SecurableItem, string>
            {
                { SecurableItem.CONFIGUREIMITATEWORKSTATION, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGUREDELETEWORKSTATION, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.SELECTMETTEAMPROCEDURE, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGUREPENDINGTEMPERATUREANDHUMIDITYCONFIGURATION, "Temperature and Humidity Settings" },
                { SecurableItem.CHANGEPASSWORD, "Change Password" },
                { SecurableItem.CONFIGUREINSTRUMENTS, "Configured Instruments" },
                { SecurableItem.CONFIGUREVIEW, "Configure View" },
                { SecurableItem.CONFIGUREEDITOR, "Editor Settings" },
                { SecurableItem.CONFIGUREPROMPTSCRIPT, "Edit Prompt Files" },
                { SecurableItem.EDITRESULTS, "Edit Results" },
                { SecurableItem.CONFIGURECALSTUDIOSETTINGS, "Edit CalStudio Settings" },
                { SecurableItem.CONFIGUREMETCALRIPT, "Edit Export Settings" },
                { SecurableItem.RUNEXPORT, "Export Data" },
                { SecurableItem.CONFIGUREFILESANDFOLDERS, "Files and Folders Settings" },
                { SecurableItem.CONFIGUREINSTRUMENTCONFIGURAION, "Instrument Configuration Settings" },
                { SecurableItem.CONFIGUREINSTRUMENTCONTROL, "Instrument Control Settings" },
                { SecurableItem.MANAGELICENSESAPP, "Manage Licenses" },
                { SecurableItem.MANAGESECURITYVIEW, "Manage Security Groups and Permissions" },
                { SecurableItem.MANAGEUSERSVIEW, "Manage Users" },
                { SecurableItem.CONFIGUREMETROLOGY, "Metrology Settings" },
                { SecurableItem.MOBILECHECKOUTWORKSTATION, "Mobile Check Out" },
                { SecurableItem.CONFIGURECAMERASETTINGS, "OptiCal™ Configuration" },
                { SecurableItem.CONFIGURECLOUDAPIKEY, "Edit OptiCal™ API Key" },
                { SecurableItem.CONFIGUREPOSTTESTDIALOG, "Post Test Dialog Settings" },
                { SecurableItem.PUSHRESULTSTOCALSTUDIOMANUAL, "Push Results To CalStudio Manually" },
                { SecurableItem.CONFIGURERESULTS, "Results Settings" },
                { SecurableItem.CONFIGURERESULTSVIEW, "Results View" },
                { SecurableItem.CONFIGURERUNTIMECONFIGURATION, "Runtime Settings" },
                { SecurableItem.RUNEDITOR, "Run Editor" },
                { SecurableItem.SETUPPROCEDURESELECTPXE, "Run Procedure" },
                { SecurableItem.SETUPUUTSELECT, "Run Procedure" },
                { SecurableItem.SETUPRECENTSELECT, "Run Procedure" },
                { SecurableItem.SETUPUUTREMOVE, "Run Procedure" },
                { SecurableItem.SETUPRECENTREMOVE, "Run Procedure" },
                { SecurableItem.SETUPVIEW, "Run Procedure" },
                { SecurableItem.RUNVIEW, "Run Procedure" },
                { SecurableItem.RUNTEST, "Run Procedure" },
                { SecurableItem.STOPTEST, "Run Procedure" },
                { SecurableItem.CONFIGURESAFETY, "Safety Settings" },
                { SecurableItem.GENERALSIMULATION, "Simulation mode" },
                { SecurableItem.CONFIGURESIMULATIONMODE, "Simulation Mode Settings" },
                { SecurableItem.CONFIGUREWORKSTATIONCONFIGURATION, "Workstation Configuration Settings" }
            };
        }
    }
}
