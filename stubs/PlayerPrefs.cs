// Stand-in for Unity's PlayerPrefs: ints and strings kept in a plain text file, a line for each key
// ("key<TAB>i or s<TAB>value"), so progress survives a restart. The environment variable
// PLAYERPREFS_FILE names the file; the default is playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path;
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static Dictionary<string, object> Values()
        {
            string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
            if (file != path)
            {
                path = file;
                values.Clear();
                foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                {
                    string[] f = line.Split('\t', 3);
                    values[f[0]] = f[1] == "i" ? int.Parse(f[2]) : f[2];
                }
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values().TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values().TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        static void Set(string key, object value)
        {
            if (Equals(Values().GetValueOrDefault(key), value))
            {
                return;
            }
            values[key] = value;
            File.WriteAllLines(path, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "i" : "s") + "\t" + kv.Value));
        }
    }
}
