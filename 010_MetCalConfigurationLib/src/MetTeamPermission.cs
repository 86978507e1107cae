/*
 * Decides visibility and enabled state of securable items from a JSON array of permission records
 * read from RunTime. Each securable item maps to a permission code or a marker from Constants;
 * markers fix the answer, while codes are looked up in a table of (visible, enabled) pairs. The
 * table is built on the first query, starting with every code hidden and disabled and then taking
 * each record's own visible and enabled flags for known codes. ResetPermissions drops the table so
 * the next query rebuilds it from the current configuration.
 */
using System;
using System.Collections.Generic;
using Selmetra.Calibration.Metcal.Enums;
using Metcal;
using Newtonsoft.Json;

namespace MetCalConfigurationLib
{
    public class MetTeamPermission : IMetCalProperty
    {
        /// <summary>
        /// Keys are uppercased codes, Item1 visible, Item2 enabled; null means not yet parsed or
        /// reset.
        /// </summary>
        private Dictionary<string, Tuple<bool, bool>> _setPermissions;
        /// <summary>
        /// Built in the constructor and never changed; it does not depend on configuration.
        /// </summary>
        private Dictionary<SecurableItem, string> _mapToSecurableItem;
        /// <summary>
        /// The codes that configuration can set; records naming any other code are ignored.
        /// </summary>
        private readonly List<string> _allMetTeamPermissions = new List<string>()
        {
            "SETUP_VIEW", "SETUP_PROCEDURE_SELECTPXE", "SETUP_PROCEDURE_SELECTFROMMETTEAM",
            "SETUP_RECENT_SELECT", "SETUP_RECENT_REMOVE", "SETUP_UUT_SELECT", "SETUP_UUT_REMOVE",
            "RUN_VIEW", "RUN_START", "RUN_STOP", "RUN_EXPORT", "RUN_EDITOR",
            "CONFIGURE_VIEW", "CONFIGURE_INSTRUMENTS", "CONFIGURE_INSTRUMENTCONTROL", "CONFIGURE_INSTRUMENTCONFIGURATION",
            "CONFIGURE_DATABASE", "CONFIGURE_SIMULATIONMODE", "CONFIGURE_FILESANDFOLDERS", "CONFIGURE_METROLOGY",
            "CONFIGURE_POSTTESTDIALOG", "CONFIGURE_RESULTS", "CONFIGURE_RUNTIMECONFIGURATION", "CONFIGURE_SAFETY",
            "CONFIGURE_TEMPERATUREANDHUMIDITY", "CONFIGURE_DELETE_WORKSTATION", "CONFIGURE_IMITATE_WORKSTATION", "GENERAL_SIMULATION", "CONFIGURE_OPTICAL_SETTINGS"
        };

        public MetTeamPermission()
        {
            SetUpMapping();
        }

        public void ResetPermissions()
        {
            // Only the cache is cleared; the next IsVisible or IsEnabled call reparses.
            _setPermissions = null;
        }

        /// <summary>
        /// False for unmapped items, for markers with a hidden visible part and for codes missing
        /// from the table; otherwise the marker's visible part or the entry's Item1.
        /// </summary>
        public bool IsVisible(SecurableItem securableItem)
        {
            bool isVisible = false;

            if (_setPermissions == null)
            {
                ParsePermissions();
            }

            // Example: RUNTEST maps to "RUN_START"; a record with cField "run_start", lVisible
            // true and lEnabled false stores (true, false) under "RUN_START", so RUNTEST is
            // visible.
            if (_mapToSecurableItem.TryGetValue(securableItem, out string cField))
            {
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
        /// Same lookup as IsVisible but reads Item2 and groups the markers by their enabled part.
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
                    // For the RUNTEST example this is false, so RUNTEST is visible but not
                    // enabled.
                    isEnabled = permission.Item2;
                }
            }

            return isEnabled;
        }

        private void ParsePermissions()
        {
            if (_setPermissions != null)
            {
                return;
            }

            // Defaults come first, so empty, whitespace or null configuration and a JSON null all
            // leave every code hidden and disabled.
            SetDefaultPermissions();

            string json = RunTime.GetSecurityConfiguration();

            if (string.IsNullOrWhiteSpace(json))
            {
                return;
            }

            // Expects an array of objects with cField, lVisible and lEnabled; a missing boolean
            // stays false, and malformed JSON makes this call throw without being caught here.
            List<MetTeamPermissionFields> currentPermissions = JsonConvert.DeserializeObject<List<MetTeamPermissionFields>>(json);

            if (currentPermissions == null)
            {
                return;
            }

            foreach (MetTeamPermissionFields permission in currentPermissions)
            {
                // Codes match case-insensitively through uppercasing; if a code appears in several
                // records, the last one wins because the indexer overwrites.
                if (_setPermissions.ContainsKey(permission.cField.ToUpper()))
                {
                    // Unlike the comma-separated format, each record sets visible and enabled
                    // independently.
                    _setPermissions[permission.cField.ToUpper()] = new Tuple<bool, bool>(permission.lVisible, permission.lEnabled);
                }
            }
        }

        private void SetDefaultPermissions()
        {
            // Every code starts hidden and disabled, so access exists only where a record grants
            // it.
            _setPermissions = new Dictionary<string, Tuple<bool, bool>>();

            foreach (string field in _allMetTeamPermissions)
            {
                _setPermissions.Add(field.ToUpper(), new Tuple<bool, bool>(false, false));
            }
        }

        private void SetUpMapping()
        {
            // Items with the hidden-and-disabled marker ignore configuration, CONFIGUREEDITOR is
            // always visible and enabled, and the rest map to codes;
            // CONFIGUREWORKSTATIONCONFIGURATION is governed by "CONFIGURE_DATABASE".
            _mapToSecurableItem = new Dictionary<SecurableItem, string>
            {
                { SecurableItem.CHANGEPASSWORD, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGURERESULTSVIEW, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.MANAGELICENSESAPP, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.MANAGESECURITYVIEW, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.MANAGEUSERSVIEW, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.MOBILECHECKOUTWORKSTATION, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGUREPROMPTSCRIPT, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGURECALSTUDIOSETTINGS, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGUREMETCALRIPT, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGURECLOUDAPIKEY, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.EDITRESULTS, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.PUSHRESULTSTOCALSTUDIOMANUAL, Constants.NOT_MAPPED_VIS_FALSE_ENABLED_FALSE },
                { SecurableItem.CONFIGUREEDITOR, Constants.NOT_MAPPED_VIS_TRUE_ENABLED_TRUE },
                { SecurableItem.RUNEDITOR, "RUN_EDITOR" },
                { SecurableItem.CONFIGUREPENDINGTEMPERATUREANDHUMIDITYCONFIGURATION, "CONFIGURE_TEMPERATUREANDHUMIDITY" },
                { SecurableItem.CONFIGUREIMITATEWORKSTATION, "CONFIGURE_IMITATE_WORKSTATION" },
                { SecurableItem.CONFIGUREDELETEWORKSTATION, "CONFIGURE_DELETE_WORKSTATION" },
                { SecurableItem.SELECTMETTEAMPROCEDURE, "SETUP_PROCEDURE_SELECTFROMMETTEAM" },
                { SecurableItem.CONFIGUREWORKSTATIONCONFIGURATION, "CONFIGURE_DATABASE" },
                { SecurableItem.CONFIGUREINSTRUMENTS, "CONFIGURE_INSTRUMENTS" },
                { SecurableItem.CONFIGUREVIEW, "CONFIGURE_VIEW" },
                { SecurableItem.RUNEXPORT, "RUN_EXPORT" },
                { SecurableItem.CONFIGUREFILESANDFOLDERS, "CONFIGURE_FILESANDFOLDERS" },
                { SecurableItem.CONFIGUREINSTRUMENTCONFIGURAION, "CONFIGURE_INSTRUMENTCONFIGURATION" },
                { SecurableItem.CONFIGUREINSTRUMENTCONTROL, "CONFIGURE_INSTRUMENTCONTROL" },
                { SecurableItem.CONFIGUREMETROLOGY, "CONFIGURE_METROLOGY" },
                { SecurableItem.CONFIGURECAMERASETTINGS, "CONFIGURE_OPTICAL_SETTINGS" },
                { SecurableItem.CONFIGUREPOSTTESTDIALOG, "CONFIGURE_POSTTESTDIALOG" },
                { SecurableItem.CONFIGURERESULTS, "CONFIGURE_RESULTS" },
                { SecurableItem.CONFIGURERUNTIMECONFIGURATION, "CONFIGURE_RUNTIMECONFIGURATION" },
                { SecurableItem.SETUPPROCEDURESELECTPXE, "SETUP_PROCEDURE_SELECTPXE" },
                { SecurableItem.SETUPUUTSELECT, "SETUP_UUT_SELECT" },
                { SecurableItem.SETUPRECENTSELECT, "SETUP_RECENT_SELECT" },
                { SecurableItem.SETUPUUTREMOVE, "SETUP_UUT_REMOVE" },
                { SecurableItem.SETUPRECENTREMOVE, "SETUP_RECENT_REMOVE" },
                { SecurableItem.SETUPVIEW, "SETUP_VIEW" },
                { SecurableItem.RUNVIEW, "RUN_VIEW" },
                { SecurableItem.RUNTEST, "RUN_START" },
                { SecurableItem.STOPTEST, "RUN_STOP" },
                { SecurableItem.CONFIGURESAFETY, "CONFIGURE_SAFETY" },
                { SecurableItem.GENERALSIMULATION, "GENERAL_SIMULATION" },
                { SecurableItem.CONFIGURESIMULATIONMODE, "CONFIGURE_SIMULATIONMODE" }
            };
        }
    }

    /// <summary>
    /// Shape of one record in the permission JSON: cField names the code, and lVisible and lEnabled
    /// become the visible and enabled flags.
    /// </summary>
    internal class MetTeamPermissionFields
    {
        public string cField { get; set; }
        public bool lEnabled { get; set; }
        public bool lVisible { get; set; }
    }
}
