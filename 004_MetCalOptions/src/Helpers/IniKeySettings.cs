using System;
using System.Collections.Generic;
using System.Text;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using Selmetra.Calibration.Metcal.Helpers;

namespace MetCalOptions.Helpers
{
    /// <summary>
    /// The settings an option area edits: keys of the settings file, read and changed through the
    /// configuration manager (saved by the dialog's Apply), each with the ValidationConstraints
    /// text its value must meet, or null where none applies.
    /// </summary>
    public class IniKeySettings
    {
        private readonly MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;
        private readonly StringBuilder _errMsg = new StringBuilder();

        public IniKeySettings(params (MetcalIniKey Key, string Constraints)[] keys)
        {
            Keys = keys;
        }

        public IReadOnlyList<(MetcalIniKey Key, string Constraints)> Keys { get; }

        public string this[MetcalIniKey key]
        {
            get => _mcm[key];
            set => _mcm[key] = value;
        }

        public string ErrorMessage => _errMsg.ToString();

        /// <summary>
        /// False when a value does not meet its constraints; ErrorMessage then lists each such
        /// key with its value.
        /// </summary>
        public bool Validate()
        {
            _errMsg.Clear();
            foreach (var setting in Keys)
            {
                string value = _mcm[setting.Key];
                if (setting.Constraints != null && !MeetsConstraints(value, setting.Constraints))
                {
                    _errMsg.AppendLine(CommonTools.FormatErrorMsg($"{setting.Key.GetEnumDescription()} = {value}"));
                }
            }
            return _errMsg.Length == 0;
        }

        /// <summary>
        /// Constraints list the accepted values, separated by commas; "NAME:value" accepts NAME for
        /// value, and "*:value" accepts any other value. Case is ignored.
        /// </summary>
        private static bool MeetsConstraints(string value, string constraints)
        {
            foreach (string entry in constraints.Split(','))
            {
                string name = entry.Split(':')[0].Trim();
                if (name == "*" || name.Equals(value.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
