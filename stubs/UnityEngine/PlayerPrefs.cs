// Stand-in for the Unity engine: saved settings, kept in PlayerPrefs.txt in the working folder so
// that progress outlasts a run. A missing key reads as 0 or "".
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, string> ints = new Dictionary<string, string>(), strings = new Dictionary<string, string>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? int.Parse(v) : 0;

        public static string GetString(string key) => strings.TryGetValue(key, out var v) ? v : "";

        public static void SetInt(string key, int value) => Set(ints, key, value.ToString());

        public static void SetString(string key, string value) => Set(strings, key, value);

        static void Set(Dictionary<string, string> values, string key, string value)
        {
            values[key] = value;
            File.WriteAllLines(FileName, ints.Select(p => "i\t" + p.Key + "\t" + p.Value)
                .Concat(strings.Select(p => "s\t" + p.Key + "\t" + p.Value)));
        }

        /// <summary>Reads the file again, as a new run of the game does.</summary>
        internal static void Load()
        {
            ints.Clear();
            strings.Clear();
            if (!File.Exists(FileName)) return;
            foreach (var parts in File.ReadAllLines(FileName).Select(l => l.Split('\t', 3)))
                (parts[0] == "i" ? ints : strings)[parts[1]] = parts[2];
        }
    }
}
