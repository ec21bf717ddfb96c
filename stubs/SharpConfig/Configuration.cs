// Stand-in for the SharpConfig library, which no package registry here serves: only what
// barrage's mainForm calls. It reads an INI file of [section] headers and key=value lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SharpConfig
{
    public class Configuration
    {
        private readonly Dictionary<string, Section> sections = new Dictionary<string, Section>();

        /// <summary>
        /// A missing section throws KeyNotFoundException.
        /// </summary>
        public Section this[string name] => sections[name];

        public static Configuration LoadFromFile(string filename, Encoding encoding)
        {
            var config = new Configuration();
            Section section = null;
            foreach (var raw in File.ReadAllLines(filename, encoding))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new Section();
                    config.sections[line.Substring(1, line.Length - 2).Trim()] = section;
                }
                else if (section != null && line.Contains("=") && !line.StartsWith(";") && !line.StartsWith("#"))
                {
                    var at = line.IndexOf('=');
                    section[line.Substring(0, at).Trim()] = new Setting(line.Substring(at + 1).Trim());
                }
            }

            return config;
        }
    }

    /// <summary>
    /// A missing key throws KeyNotFoundException.
    /// </summary>
    public class Section : Dictionary<string, Setting>
    {
    }

    public class Setting
    {
        private readonly string value;

        public Setting(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// A value that does not convert to T throws FormatException.
        /// </summary>
        public T GetValue<T>()
        {
            return (T) Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
