// Stand-in for Unity: saved settings, kept in a file so that the next start finds them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Caches the file's entries, rereading them whenever file is pointed elsewhere, and rewrites
    /// the whole file on every Set; Unity instead writes to disk on Save or at quit.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Where the file lies: PLAYERPREFS_FILE, else playerprefs.prefs in the working folder.
        /// </summary>
        public static string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.prefs";

        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string loaded;

        static Dictionary<string, string> Values
        {
            get
            {
                if (loaded != file)
                {
                    loaded = file;
                    values.Clear();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            string[] pair = line.Split('\t');
                            values[Uri.UnescapeDataString(pair[0])] = Uri.UnescapeDataString(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string value) && value.StartsWith("i") ? int.Parse(value.Substring(1)) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i" + value);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out string value) && value.StartsWith("s") ? value.Substring(1) : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, "s" + value);
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(pair.Value));
            }
            File.WriteAllLines(file, lines);
        }
    }
}
