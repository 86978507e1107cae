/*
 * Translates UI text keys through a per-language string table that is read from disk only when
 * needed. Each call to __ works out the current UI language (the configured one, else the thread's
 * UI culture), reloads the table only when that language differs from the last one loaded, and
 * then looks the key up. Both steps run under a lock on the table, so the one shared instance can
 * be used from several threads. GetLanguages lists the table files in the directory, naming each
 * by its culture's native name where the culture is known.
 */
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Metcal.i18n
{
    /// <summary>
    /// Translates text keys through the string table of the UI language. A table is the file
    /// i18n/&lt;language&gt;.txt beside the program, one key=text a line; a key that no installed
    /// table holds is returned as it is.
    /// </summary>
    public class L
    {
        /// <summary>
        /// The shared instance reads its tables from the i18n folder under the application's base
        /// directory.
        /// </summary>
        private static readonly L _instance = new L(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "i18n"));
        private readonly string _directory;
        /// <summary>
        /// Keys compare ordinally, so case matters: "Save" and "save" are separate keys.
        /// </summary>
        private readonly Dictionary<string, string> _table = new Dictionary<string, string>(StringComparer.Ordinal);
        /// <summary>
        /// The language whose table is in _table; it is null until the first load, so the first
        /// lookup always loads.
        /// </summary>
        private string _language;

        public static L Instance => _instance;

        internal L(string directory)
        {
            _directory = directory;
        }

        /// <summary>
        /// The text of key in the UI language, or key itself.
        /// </summary>
        public string __(string key)
        {
            // A null or empty key is returned at once, with no load and no lookup.
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            // Loading and lookup share one lock, so another thread never reads a table that a
            // language switch has half cleared.
            lock (_table)
            {
                Load(CurrentLanguage());
                return _table.TryGetValue(key, out string text) ? text : key;
            }
        }

        /// <summary>
        /// The installed languages: code and native name.
        /// </summary>
        public Dictionary<string, string> GetLanguages()
        {
            var languages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!Directory.Exists(_directory))
            {
                return languages;
            }
            foreach (string file in Directory.GetFiles(_directory, "*.txt"))
            {
                string code = Path.GetFileNameWithoutExtension(file);
                string name = code;
                try
                {
                    // A file name that is no known culture code keeps the code as its name, for
                    // example custom.txt lists as custom → custom.
                    name = CultureInfo.GetCultureInfo(code).NativeName;
                }
                catch (CultureNotFoundException)
                {
                }
                languages[code] = name;
            }
            return languages;
        }

        private static string CurrentLanguage()
        {
            string language = null;
            try
            {
                language = MetcalConfigurationManager.Instance.UiLanguage;
            }
            catch (Exception ex)
            {
                // A failure reading the configuration is logged without rethrowing, and the
                // language falls back to the UI culture.
                MCLogger.Log(ex, false);
            }
            return string.IsNullOrWhiteSpace(language) ? CultureInfo.CurrentUICulture.Name : language;
        }

        private void Load(string language)
        {
            // The table is kept while the language stays the same, so a lookup does not read the
            // disk.
            if (language == _language)
            {
                return;
            }
            // The language is recorded before the file check, so a missing file leaves an empty
            // table that is not looked for again until the language changes.
            _language = language;
            _table.Clear();
            string file = Path.Combine(_directory, language + ".txt");
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                // eq > 0 skips lines that have no '=' or that start with one. The key is trimmed
                // but the text is not, and a literal \n becomes a line break. For example, " Title
                // = Hi\nthere" gives the key "Title" and the text " Hi", a line break, then
                // "there". A later duplicate key overwrites an earlier one.
                if (eq > 0)
                {
                    _table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
                }
            }
        }
    }
}
