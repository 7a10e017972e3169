using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Jalvanor.SRM3006.ObjectModel.Utilities
{
    /// <summary>
    /// Reads INI text held in memory (as the device sends setups and transmitter tables):
    /// "[Section]" lines open a section, "Key=Value" lines follow. Sections and keys are matched
    /// without regard to case; lines starting with ';' are comments.
    /// </summary>
    public class IniMemoryReader
    {
        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniMemoryReader(string iniContent)
        {
            Dictionary<string, string> section = null;
            using (StringReader reader = new StringReader(iniContent ?? string.Empty))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith(";"))
                    {
                        continue;
                    }
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        string name = line.Substring(1, line.Length - 2).Trim();
                        if (!_sections.TryGetValue(name, out section))
                        {
                            section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                            _sections.Add(name, section);
                        }
                        continue;
                    }
                    int separator = line.IndexOf('=');
                    // Key lines before the first section or without '=' carry nothing readable.
                    if (section == null || separator < 0)
                    {
                        continue;
                    }
                    section[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        /// <summary>
        /// The value of key in section, or null when either is missing.
        /// </summary>
        public string GetValueFromIni(string section, string key)
        {
            Dictionary<string, string> values;
            string value;
            if (section == null || key == null || !_sections.TryGetValue(section, out values) || !values.TryGetValue(key, out value))
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Parses a number as the device writes it (invariant culture, '.' as decimal separator,
        /// exponent allowed); false for null or unparsable text.
        /// </summary>
        public bool GetDoubleValue(string text, out double value)
        {
            value = 0;
            if (text == null)
            {
                return false;
            }
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
