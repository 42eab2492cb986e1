using System;
using System.IO;

namespace ElviRel.CLASS
{
    /// <summary>Reads an .ini file of [section] and key=value lines.</summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>The key's value, or "" when the file, the section or the key is missing.</summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return "";
            string current = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && current.Equals(section, StringComparison.OrdinalIgnoreCase)
                    && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}
