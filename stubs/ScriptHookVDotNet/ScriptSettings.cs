// Stands in for the game host's GTA.ScriptSettings (ScriptHookVDotNet v2): a real INI file of
// "[Section]" lines and "key = value" lines, read on Load and written on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GTA
{
    public class ScriptSettings
    {
        readonly string path;
        readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        ScriptSettings(string path)
        {
            this.path = path;
        }

        public static ScriptSettings Load(string path)
        {
            var settings = new ScriptSettings(path);
            if (!File.Exists(path))
                return settings;

            var section = "";
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && !line.StartsWith(";"))
                {
                    var equals = line.IndexOf('=');
                    settings.Section(section)[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return settings;
        }

        /// <summary>The value as written in the file, or null where there is none.</summary>
        public string GetValue(string section, string name)
        {
            Dictionary<string, string> values;
            string value;
            return sections.TryGetValue(section, out values) && values.TryGetValue(name, out value) ? value : null;
        }

        public void SetValue(string section, string name, object value)
        {
            Section(section)[name] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        /// <summary>
        /// This stub always returns true, and a failed write throws out of the StreamWriter.
        /// ScriptHookVDotNet's Save instead returns false when writing the file fails.
        /// </summary>
        public bool Save()
        {
            using (var writer = new StreamWriter(path))
            {
                foreach (var section in sections)
                {
                    writer.WriteLine("[" + section.Key + "]");
                    foreach (var value in section.Value)
                        writer.WriteLine(value.Key + " = " + value.Value);
                    writer.WriteLine();
                }
            }
            return true;
        }

        Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> values;
            if (!sections.TryGetValue(name, out values))
                sections[name] = values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return values;
        }
    }
}
