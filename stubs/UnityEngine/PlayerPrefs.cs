// Stand-in for the Unity engine's PlayerPrefs: saved values kept in the plain text file
// PlayerPrefs.txt in the working directory, one "key=value" a line. The file is read at first use
// and written on each Set, so a second start loads what the first saved.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Unity keeps prefs in platform storage and writes them out on Save or on quit; this stub
    /// keeps them in a text file and rewrites the whole file on every Set and on DeleteAll, so a
    /// later Load sees each change at once.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        public static int GetInt(string key)
        {
            return int.Parse(Get(key, "0"), CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key)
        {
            return float.Parse(Get(key, "0"), CultureInfo.InvariantCulture);
        }

        public static string GetString(string key)
        {
            return Get(key, "");
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
            Write();
        }

        static string Get(string key, string missing)
        {
            Load();
            return values.TryGetValue(key, out string value) ? value : missing;
        }

        static void Set(string key, string value)
        {
            Load();
            values[key] = value;
            Write();
        }

        static void Load()
        {
            if (values != null)
            {
                return;
            }
            values = new Dictionary<string, string>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    int split = line.IndexOf('=');
                    values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
        }

        static void Write()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(FileName, lines);
        }
    }
}
