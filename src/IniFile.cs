/*
 * Stores values as [section] headers and key=value lines, reading the whole file again on every
 * read and rewriting it on every write. Section and key names match regardless of case, and inside
 * a section the first matching key wins. FindSection, IsSection and KeyOf hold the parsing that
 * IniWriteValue and IniReadValue share.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace INIMANAGER
{
    /// <summary>
    /// Reads and writes the program's ini files (servers.ini): [section] and key=value lines.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                // A missing section is added at the end of the file together with its key.
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int end = start + 1;
                while (end < lines.Count && !IsSection(lines[end]))
                {
                    if (KeyOf(lines[end]) == Key.ToLowerInvariant())
                    {
                        // The existing key line is replaced where it stands, using the caller's
                        // spelling of the key.
                        lines[end] = Key + "=" + Value;
                        File.WriteAllLines(path, lines.ToArray());
                        return;
                    }
                    end++;
                }
                while (end > start + 1 && lines[end - 1].Trim() == "") end--;
                // Blank lines at the end of the section are skipped, so the new key follows its
                // last entry. For "[S]","a=1","","[T]", the line "b=2" goes in at index 2, before
                // the blank line.
                lines.Insert(end, Key + "=" + Value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            string[] lines = File.ReadAllLines(path);
            int start = FindSection(new List<string>(lines), Section);
            if (start < 0) return "";
            for (int i = start + 1; i < lines.Length && !IsSection(lines[i]); i++)
            {
                if (KeyOf(lines[i]) == Key.ToLowerInvariant())
                {
                    // Returns everything after the first '=' without trimming, so "k = v" gives "
                    // v".
                    return lines[i].Substring(lines[i].IndexOf('=') + 1);
                }
            }
            return "";
        }

        private static bool IsSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.EndsWith("]");
        }

        private static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            // A line without '=' gives null, which never equals a lowercased key.
            return eq < 0 ? null : line.Substring(0, eq).Trim().ToLowerInvariant();
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (IsSection(t) && string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
