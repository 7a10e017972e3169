using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// Gives the texts of the user interface by their IDs. The texts come from the language file
    /// shipped beside the program, Languages\English.txt, one "ID=text" line per ID. An ID
    /// that the file does not hold is returned as it is.
    /// </summary>
    public sealed class LanguagePicker
    {
        private const string LanguageFolder = "Languages";
        private const string LanguageFile = "English.txt";

        private static readonly object s_lock = new object();
        private static LanguagePicker s_instance;

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Raised when the texts change to another language.
        /// </summary>
        public event EventHandler SelectedLanguageChanged;

        private LanguagePicker()
        {
            Load(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LanguageFolder), LanguageFile));
        }

        public static LanguagePicker Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null)
                    {
                        s_instance = new LanguagePicker();
                    }
                    return s_instance;
                }
            }
        }

        /// <summary>
        /// The text for the ID, or the ID itself when there is none.
        /// </summary>
        public string GetValueForID(string id)
        {
            string text;
            if (id != null && _texts.TryGetValue(id, out text))
            {
                return text;
            }
            return id;
        }

        /// <summary>
        /// Reads the file; lines without "=" and lines starting with "#" are skipped. A missing file
        /// leaves every ID untranslated.
        /// </summary>
        private void Load(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.StartsWith("#"))
                {
                    continue;
                }
                int separator = line.IndexOf('=');
                if (separator <= 0)
                {
                    continue;
                }
                string id = line.Substring(0, separator).Trim();
                _texts[id] = line.Substring(separator + 1);
            }
        }
    }
}
