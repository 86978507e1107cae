/*
 * Keeps the program's settings as text in two maps: the values in use, and the values last read
 * from or written to the settings file. A static table ties each key to its file section and
 * default. LoadSettings fills both maps, the typed properties read and change the working map, and
 * a setting is dirty while its two values differ. Save reads the file again, writes only the dirty
 * keys it is asked for, and then copies them into the saved map. A change of the whole set between
 * clean and dirty raises IsUiDirtyChanged, and the ChangedByApplication key lets programs sharing
 * the file see that another one saved it. A successful LoadSettings must come before any read,
 * dirty check or change, since those look up keys the load puts in place.
 */
using Selmetra.Calibration.Configuration;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using Selmetra.Calibration.Metcal.Exceptions;
using Selmetra.Calibration.Metcal.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Metcal.Tests")]

namespace Selmetra.Calibration.Metcal.Configuration
{
    /// <summary>
    /// The program's settings, read from and saved to the metcal.ini settings file. Setting a
    /// property changes the value in memory only (the settings become dirty) until SaveSetting or
    /// SaveSettings writes it, or RevertChanges puts the saved values back.
    /// </summary>
    public class MetcalConfigurationManager
    {
        /// <summary>
        /// The shared instance handed out by Instance; tests can replace it through the internal
        /// setter.
        /// </summary>
        private static MetcalConfigurationManager _instance;

        /// <summary>
        /// Holds each setting's file section and default text, and fixes the set of keys every loop
        /// here walks. The default is kept when the file lacks the key, and GetInt falls back to it
        /// when the stored text is no integer, so defaults of keys read as integers must parse, as
        /// LoggingAge's "7" does.
        /// </summary>
        private static readonly Dictionary<MetcalIniKey, KeyValuePair<MetcalIniSection, string>> Keys = new Dictionary<MetcalIniKey, KeyValuePair<MetcalIniSection, string>>
        {
            { MetcalIniKey.WorkstationId, Key(MetcalIniSection.Startup, Environment.MachineName) },
            { MetcalIniKey.SharedDirectory, Key(MetcalIniSection.Startup, "") },
            { MetcalIniKey.Storage, Key(MetcalIniSection.Startup, "") },
            { MetcalIniKey.MetTeamServerUrl, Key(MetcalIniSection.Startup, "") },
            { MetcalIniKey.MetConnectServerUrl, Key(MetcalIniSection.Startup, "") },
            { MetcalIniKey.InstrumentConfigurationFile, Key(MetcalIniSection.Startup, "") },
            { MetcalIniKey.KeepLocalConfigurationFiles, Key(MetcalIniSection.Startup, "0") },
            { MetcalIniKey.LoggingLevel, Key(MetcalIniSection.Startup, LogVerbosity.Normal.ToString()) },
            { MetcalIniKey.LoggingAge, Key(MetcalIniSection.Startup, "7") },
            { MetcalIniKey.LogFileSizeLimitBytes, Key(MetcalIniSection.Startup, "0") },
            { MetcalIniKey.SplashScreenDisplayTimeMilliSeconds, Key(MetcalIniSection.Startup, "0") },
            { MetcalIniKey.ChangedByApplication, Key(MetcalIniSection.Startup, "") },
            { MetcalIniKey.UiLanguage, Key(MetcalIniSection.Language, "") },
            { MetcalIniKey.BrowserLanguage, Key(MetcalIniSection.Language, "") },
            { MetcalIniKey.SimulationMode, Key(MetcalIniSection.RunTime, "real") },
            { MetcalIniKey.InCalibrationRequired, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.DisableDtr, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.EpsilonFactor, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.ShowWorkOrderNotesPrompt, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.IEEEDemoPrompt, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.UseAnyNetwork, Key(MetcalIniSection.RHT, "0") },
            { MetcalIniKey.Port, Key(MetcalIniSection.RHT, "") },
            { MetcalIniKey.ServerName, Key(MetcalIniSection.RHT, "") },
            { MetcalIniKey.UseTCPIP, Key(MetcalIniSection.RHT, "0") },
            { MetcalIniKey.UseADATIMod, Key(MetcalIniSection.RHT, "0") },
            { MetcalIniKey.UseBlueTooth, Key(MetcalIniSection.RHT, "0") },
            { MetcalIniKey.MobileBatchSize, Key(MetcalIniSection.Mobile, "0") },
            { MetcalIniKey.MobileIncludeDirectories, Key(MetcalIniSection.Mobile, "") },
            { MetcalIniKey.MobileLocalServiceUri, Key(MetcalIniSection.Mobile, "") },
            { MetcalIniKey.MobileMaxTimeDifferenceSeconds, Key(MetcalIniSection.Mobile, "0") },
            { MetcalIniKey.MobileMaxWarningDatabaseSizeGB, Key(MetcalIniSection.Mobile, "0") },
            { MetcalIniKey.OptiCalEnabled, Key(MetcalIniSection.OptiCal, "0") },
            { MetcalIniKey.OptiCalActive, Key(MetcalIniSection.OptiCal, "0") },
            { MetcalIniKey.OptiCalCamera, Key(MetcalIniSection.OptiCal, "") },
            { MetcalIniKey.CalStudioEnablePush, Key(MetcalIniSection.CalStudio, "0") },
            { MetcalIniKey.CalStudioKeyValue, Key(MetcalIniSection.CalStudio, "") },
            { MetcalIniKey.PowerOnSrq, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.Termination, Key(MetcalIniSection.RunTime, "10") },
            { MetcalIniKey.ConfidenceLevel, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.GuardbandMethod, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.SafetyMode, Key(MetcalIniSection.RunTime, "0") },
            { MetcalIniKey.ResultApproval, Key(MetcalIniSection.TestRun, "1") },
            { MetcalIniKey.SpecResult, Key(MetcalIniSection.TestRun, "0") },
            { MetcalIniKey.RhtComPort, Key(MetcalIniSection.RHT, "-1") },
            { MetcalIniKey.EditorMode, Key(MetcalIniSection.Editor, "real") },
        };

        private readonly string _fileName;
        /// <summary>
        /// The file contents as of the last successful load or save; TryGetValue reads from it, so
        /// it does not see unsaved changes held in _values.
        /// </summary>
        private ConfigurationManager _ini = new ConfigurationManager();
        /// <summary>
        /// Working value of every key, changed by the setters; empty until the first successful
        /// load.
        /// </summary>
        private readonly Dictionary<MetcalIniKey, string> _values = new Dictionary<MetcalIniKey, string>();
        /// <summary>
        /// Value of every key as last loaded or written; a key whose text differs from _values is
        /// dirty. SetConfigurationFileChanged sets ChangedByApplication to null here so that its
        /// value counts as changed.
        /// </summary>
        private readonly Dictionary<MetcalIniKey, string> _saved = new Dictionary<MetcalIniKey, string>();
        /// <summary>
        /// Problem text from the last failed load or save, cleared on success; Get puts it into the
        /// MetcalINIException it throws.
        /// </summary>
        private string _messageQueue = string.Empty;
        /// <summary>
        /// The dirty state last reported, so IsUiDirtyChanged fires only when it flips; it starts
        /// clean.
        /// </summary>
        private bool _wasDirty;

        public event EventHandler ChangesReverted;
        public event EventHandler IsUiDirtyChanged;

        /// <summary>
        /// Loads the settings file on first use. While a file that exists cannot be read, reading
        /// a setting throws MetcalINIException (so the program's start meets it where it reads its
        /// settings).
        /// </summary>
        public static MetcalConfigurationManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    // A failed load still keeps this instance, with no values, so every read
                    // throws, and later accesses do not load again; a caller must call
                    // LoadSettings itself.
                    _instance = new MetcalConfigurationManager(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selmetra", "METCAL", "metcal.ini"));
                    _instance.LoadSettings();
                }
                return _instance;
            }
            internal set => _instance = value;
        }

        internal MetcalConfigurationManager(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// Path of the settings file.
        /// </summary>
        public string FileName => _fileName;

        /// <summary>
        /// Problems of the last load or save.
        /// </summary>
        public string MessageQueue => _messageQueue;

        public bool IsDirty
        {
            get
            {
                // Stops at the first dirty key; each check needs both maps filled.
                foreach (MetcalIniKey key in Keys.Keys)
                {
                    if (IsSettingDirty(key))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same value as IsDirty; IsUiDirtyChanged reports its changes.
        /// </summary>
        public bool IsUiDirty => IsDirty;

        /// <summary>
        /// (Re)reads every setting from the file; missing keys take their defaults.
        /// </summary>
        public bool LoadSettings()
        {
            var ini = new ConfigurationManager();
            // On failure the values in memory are left as they were, so a failed reload keeps
            // unsaved edits.
            if (!ini.LoadSettings(_fileName, true))
            {
                _messageQueue = ini.MessageQueue;
                return false;
            }
            // The newly read file replaces the one TryGetValue reads only once the read has
            // succeeded.
            _ini = ini;
            foreach (var key in Keys)
            {
                // Starts from the default; TryGetValue replaces it through the ref argument when
                // the file holds the key.
                string value = key.Value.Value;
                ini.TryGetValue(SectionName(key.Value.Key), KeyName(key.Key), ref value);
                _values[key.Key] = value;
                // Both maps get the same text, so no setting is dirty after a load and any unsaved
                // edit is dropped.
                _saved[key.Key] = value;
            }
            _messageQueue = string.Empty;
            // Reports a flip from dirty to clean when the reload discarded edits.
            NotifyDirtyChanged();
            return true;
        }

        public bool TryGetValue(string section, string key, ref string value)
        {
            return _ini.TryGetValue(section, key, ref value);
        }

        public bool IsSettingDirty(MetcalIniKey key)
        {
            // Ordinal comparison, so a change of case counts: saved "real" and working "Real" make
            // the key dirty.
            return !string.Equals(_values[key], _saved[key], StringComparison.Ordinal);
        }

        public bool SaveSetting(MetcalIniKey key)
        {
            return Save(new[] { key });
        }

        public bool SaveSettings()
        {
            return Save(Keys.Keys);
        }

        public void RevertChanges()
        {
            // Only the values in memory go back; the file is not read again.
            foreach (var key in Keys.Keys)
            {
                _values[key] = _saved[key];
            }
            // Listeners get ChangesReverted before IsUiDirtyChanged, and both only after every
            // value is restored.
            ChangesReverted?.Invoke(this, EventArgs.Empty);
            NotifyDirtyChanged();
        }

        /// <summary>
        /// True when another application saved the settings file since this one last loaded or
        /// cleared the mark.
        /// </summary>
        public bool ConfigurationFileChanged(string appName)
        {
            // A fresh read, so the file's current mark is seen rather than the one kept from the
            // last load.
            var ini = new ConfigurationManager();
            string changedBy = string.Empty;
            // When the file cannot be read, changedBy stays empty and the result is false.
            if (ini.LoadSettings(_fileName, false))
            {
                ini.TryGetValue(SectionName(MetcalIniSection.Startup), KeyName(MetcalIniKey.ChangedByApplication), ref changedBy);
            }
            // Compared without case: a mark of "Editor" with appName "editor" gives false, and
            // with "Runtime" gives true.
            return !string.IsNullOrEmpty(changedBy) && !changedBy.Equals(appName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Marks the file as changed by appName (an empty name clears the mark) and saves it.
        /// </summary>
        public bool SetConfigurationFileChanged(string appName)
        {
            // A null name is stored as empty, which ConfigurationFileChanged treats as no mark.
            _values[MetcalIniKey.ChangedByApplication] = appName ?? string.Empty;
            // Written even when unchanged here, since another application may have changed the file.
            _saved[MetcalIniKey.ChangedByApplication] = null;
            // If the save fails, the saved value stays null, so the key stays dirty and a later
            // save writes it.
            return SaveSetting(MetcalIniKey.ChangedByApplication);
        }

        /// <summary>
        /// The value of any setting, as text.
        /// </summary>
        public string this[MetcalIniKey key] { get => Get(key); set => Set(key, value); }

        /// <summary>
        /// Each property reads through Get and writes through Set; those without a setter can still
        /// be changed through the indexer.
        /// </summary>
        public string WorkstationId { get => Get(MetcalIniKey.WorkstationId); set => Set(MetcalIniKey.WorkstationId, value); }
        public string SharedDirectory => Get(MetcalIniKey.SharedDirectory);
        public string Storage { get => Get(MetcalIniKey.Storage); set => Set(MetcalIniKey.Storage, value); }
        public string MetTeamServerUrl { get => Get(MetcalIniKey.MetTeamServerUrl); set => Set(MetcalIniKey.MetTeamServerUrl, value); }
        public string MetConnectServerUrl { get => Get(MetcalIniKey.MetConnectServerUrl); set => Set(MetcalIniKey.MetConnectServerUrl, value); }
        public string InstrumentConfigurationFile => Get(MetcalIniKey.InstrumentConfigurationFile);
        public bool KeepLocalConfigurationFiles => GetBool(MetcalIniKey.KeepLocalConfigurationFiles);
        /// <summary>
        /// Written in invariant culture so that GetInt can read it back.
        /// </summary>
        public int LoggingAge { get => GetInt(MetcalIniKey.LoggingAge); set => Set(MetcalIniKey.LoggingAge, value.ToString(CultureInfo.InvariantCulture)); }
        public int LogFileSizeLimitBytes => GetInt(MetcalIniKey.LogFileSizeLimitBytes);
        public int SplashScreenDisplayTimeMilliSeconds => GetInt(MetcalIniKey.SplashScreenDisplayTimeMilliSeconds);
        public string UiLanguage { get => Get(MetcalIniKey.UiLanguage); set => Set(MetcalIniKey.UiLanguage, value); }
        public string BrowserLanguage { get => Get(MetcalIniKey.BrowserLanguage); set => Set(MetcalIniKey.BrowserLanguage, value); }
        public string SimulationMode { get => Get(MetcalIniKey.SimulationMode); set => Set(MetcalIniKey.SimulationMode, value); }
        public bool InCalibrationRequired => GetBool(MetcalIniKey.InCalibrationRequired);
        public bool DisableDtr => GetBool(MetcalIniKey.DisableDtr);
        public double EpsilonFactor => GetDouble(MetcalIniKey.EpsilonFactor);
        public bool ShowWorkOrderNotesPrompt => GetBool(MetcalIniKey.ShowWorkOrderNotesPrompt);
        public bool IEEEDemoPrompt { get => GetBool(MetcalIniKey.IEEEDemoPrompt); set => SetBool(MetcalIniKey.IEEEDemoPrompt, value); }
        public int MobileBatchSize => GetInt(MetcalIniKey.MobileBatchSize);
        public string MobileIncludeDirectories => Get(MetcalIniKey.MobileIncludeDirectories);
        public string MobileLocalServiceUri => Get(MetcalIniKey.MobileLocalServiceUri);
        public int MobileMaxTimeDifferenceSeconds => GetInt(MetcalIniKey.MobileMaxTimeDifferenceSeconds);
        public double MobileMaxWarningDatabaseSizeGB => GetDouble(MetcalIniKey.MobileMaxWarningDatabaseSizeGB);
        public bool OptiCalEnabled { get => GetBool(MetcalIniKey.OptiCalEnabled); set => SetBool(MetcalIniKey.OptiCalEnabled, value); }
        public bool OptiCalActive { get => GetBool(MetcalIniKey.OptiCalActive); set => SetBool(MetcalIniKey.OptiCalActive, value); }
        public string OptiCalCamera { get => Get(MetcalIniKey.OptiCalCamera); set => Set(MetcalIniKey.OptiCalCamera, value); }
        public bool CalStudioEnablePush { get => GetBool(MetcalIniKey.CalStudioEnablePush); set => SetBool(MetcalIniKey.CalStudioEnablePush, value); }
        public string CalStudioKeyValue { get => Get(MetcalIniKey.CalStudioKeyValue); set => Set(MetcalIniKey.CalStudioKeyValue, value); }

        /// <summary>
        /// Stored by name; an unknown name reads as Normal.
        /// </summary>
        public LogVerbosity LoggingLevel
        {
            // The stored name is parsed without regard to case.
            get => Enum.TryParse(Get(MetcalIniKey.LoggingLevel), true, out LogVerbosity level) ? level : LogVerbosity.Normal;
            set => Set(MetcalIniKey.LoggingLevel, value.ToString());
        }

        private bool Save(IEnumerable<MetcalIniKey> keys)
        {
            // Reads the file afresh, so keys left out of this save, and edits by other programs,
            // keep the file's current text.
            var ini = new ConfigurationManager();
            if (!ini.LoadSettings(_fileName, true))
            {
                _messageQueue = ini.MessageQueue;
                return false;
            }
            var written = new List<MetcalIniKey>();
            foreach (var key in keys)
            {
                // Clean keys are skipped, so a save with nothing dirty writes no file and still
                // returns true.
                if (IsSettingDirty(key))
                {
                    ini.SetValue(SectionName(Keys[key].Key), KeyName(key), _values[key]);
                    written.Add(key);
                }
            }
            // On a failed write _saved is untouched, so the keys stay dirty and can be saved
            // again.
            if (written.Count > 0 && !ini.SaveSettings())
            {
                _messageQueue = ini.MessageQueue;
                return false;
            }
            // Only written keys become clean. After changing LoggingAge and UiLanguage,
            // SaveSetting(LoggingAge) leaves UiLanguage dirty, so IsDirty stays true and no event
            // fires.
            foreach (var key in written)
            {
                _saved[key] = _values[key];
            }
            // Keeps the version just written for TryGetValue.
            _ini = ini;
            _messageQueue = string.Empty;
            NotifyDirtyChanged();
            return true;
        }

        /// <summary>Nothing is read before the file has been loaded.</summary>
        private string Get(MetcalIniKey key) => _values.TryGetValue(key, out string value) ? value : throw new MetcalINIException(_messageQueue);

        private void Set(MetcalIniKey key, string value)
        {
            // Null is stored as empty, so it compares equal to an empty saved value rather than
            // counting as a change.
            _values[key] = value ?? string.Empty;
            // Each set checks every key for a dirty flip, which needs a completed load.
            NotifyDirtyChanged();
        }

        /// <summary>
        /// 1, YES, ON and TRUE are true, as the file's boolean constraint says.
        /// </summary>
        private bool GetBool(MetcalIniKey key)
        {
            // Trimmed and upper-cased, so " yes " is true, while "2", "no" or empty text is false.
            switch (Get(key).Trim().ToUpperInvariant())
            {
                case "1": case "YES": case "ON": case "TRUE": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Writes "1" or "0", which GetBool reads back as true and false.
        /// </summary>
        private void SetBool(MetcalIniKey key, bool value) => Set(key, value ? "1" : "0");

        private int GetInt(MetcalIniKey key)
        {
            // Text that is no plain integer, such as "7.5" or "1,000", falls back to the key's
            // default; LoggingAge "7.5" reads as 7.
            return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : int.Parse(Keys[key].Value, CultureInfo.InvariantCulture);
        }

        private double GetDouble(MetcalIniKey key)
        {
            // Invariant culture: "0.5" reads as 0.5, while "0,5" fails and reads as 0, not as the
            // key's default.
            return double.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : 0;
        }

        private void NotifyDirtyChanged()
        {
            bool dirty = IsDirty;
            // The first edit that makes a value differ raises the event. Further edits while dirty
            // do not, and a save, load or revert that clears everything raises it again.
            if (dirty != _wasDirty)
            {
                _wasDirty = dirty;
                IsUiDirtyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Pairs a setting's file section with its default text for the Keys table.
        /// </summary>
        private static KeyValuePair<MetcalIniSection, string> Key(MetcalIniSection section, string defaultValue)
        {
            return new KeyValuePair<MetcalIniSection, string>(section, defaultValue);
        }

        private static string SectionName(MetcalIniSection section) => Description(section);

        private static string KeyName(MetcalIniKey key) => Description(key);

        private static string Description(Enum value)
        {
            // Looks up the enum member's DescriptionAttribute, so the names in the file can differ
            // from the enum names; without one the member name is used.
            var field = value.GetType().GetField(value.ToString());
            var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
