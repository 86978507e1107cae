using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Selmetra.Calibration.Configuration
{
    /// <summary>
    /// Reads and writes one ini settings file ([section] lines and key=value lines; ';' and '#'
    /// start comments). Sections and keys match case-insensitively. Saving rewrites the file with
    /// its comments and order kept, changed values in place and new keys at the end of their section.
    /// </summary>
    public class ConfigurationManager
    {
        private readonly List<string> _lines = new List<string>();
        private readonly StringBuilder _messages = new StringBuilder();

        public string FileName { get; private set; }

        /// <summary>
        /// Problems met while loading or saving, one per line, for the caller to log or show.
        /// </summary>
        public string MessageQueue => _messages.ToString();

        /// <summary>
        /// Loads the file; a missing file is an error unless createIfMissing, which starts empty.
        /// </summary>
        public bool LoadSettings(string fileName, bool createIfMissing)
        {
            _lines.Clear();
            _messages.Clear();
            FileName = fileName;
            try
            {
                if (File.Exists(fileName))
                {
                    _lines.AddRange(File.ReadAllLines(fileName));
                    return true;
                }
                if (createIfMissing)
                {
                    return true;
                }
                _messages.AppendLine($"Settings file not found: {fileName}");
            }
            catch (Exception ex)
            {
                _messages.AppendLine($"Unable to read settings file {fileName}: {ex.Message}");
            }
            return false;
        }

        /// <summary>
        /// Sets value and returns true when the key exists in the section; otherwise leaves value.
        /// </summary>
        public bool TryGetValue(string section, string key, ref string value)
        {
            int index = FindKey(section, key);
            if (index < 0)
            {
                return false;
            }
            string line = _lines[index];
            value = line.Substring(line.IndexOf('=') + 1).Trim();
            return true;
        }

        public void SetValue(string section, string key, string value)
        {
            string entry = $"{key}={value}";
            int index = FindKey(section, key);
            if (index >= 0)
            {
                _lines[index] = entry;
                return;
            }
            int start = FindSection(section);
            if (start < 0)
            {
                _lines.Add($"[{section}]");
                _lines.Add(entry);
                return;
            }
            // After the section's last non-blank line.
            int insert = start + 1;
            for (int i = start + 1; i < _lines.Count && !IsSection(_lines[i]); i++)
            {
                if (!string.IsNullOrWhiteSpace(_lines[i]))
                {
                    insert = i + 1;
                }
            }
            _lines.Insert(insert, entry);
        }

        public bool SaveSettings()
        {
            _messages.Clear();
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(FileName));
                Directory.CreateDirectory(dir);
                File.WriteAllLines(FileName, _lines);
                return true;
            }
            catch (Exception ex)
            {
                _messages.AppendLine($"Unable to write settings file {FileName}: {ex.Message}");
                return false;
            }
        }

        private static bool IsSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.Contains("]");
        }

        private int FindSection(string section)
        {
            for (int i = 0; i < _lines.Count; i++)
            {
                if (IsSection(_lines[i]))
                {
                    string t = _lines[i].Trim();
                    string name = t.Substring(1, t.IndexOf(']') - 1).Trim();
                    if (name.Equals(section, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        private int FindKey(string section, string key)
        {
            int start = FindSection(section);
            if (start < 0)
            {
                return -1;
            }
            for (int i = start + 1; i < _lines.Count && !IsSection(_lines[i]); i++)
            {
                string t = _lines[i].Trim();
                if (t.StartsWith(";") || t.StartsWith("#") || !t.Contains("="))
                {
                    continue;
                }
                if (t.Substring(0, t.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
