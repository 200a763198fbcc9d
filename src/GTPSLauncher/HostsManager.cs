using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GTPSLauncher
{
    public static class HostsManager
    {
        private static readonly string[] Domains = { "growtopia1.com", "growtopia2.com", "www.growtopia1.com", "www.growtopia2.com" };
        private static string HostsPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "drivers", "etc", "hosts");

        /// <summary>
        /// Old entries for these domains are dropped first, so repeated calls leave exactly one
        /// block.
        /// </summary>
        public static void UpsertGrowtopiaHosts(string ip)
        {
            List<string> lines = ReadAllLinesSafe(HostsPath);
            int marker = lines.IndexOf("# GTPS Launcher entries");
            if (marker > 0 && string.IsNullOrWhiteSpace(lines[marker - 1])) lines.RemoveAt(marker - 1);
            // Any non-comment line containing a domain is removed, including entries that this
            // launcher did not add, and so are the old marker comment and the blank line before it.
            lines = lines.Where(l => !ContainsAnyDomain(l) && !l.Contains("# GTPS Launcher entries")).ToList();

            lines.Add("");
            lines.Add("# GTPS Launcher entries");
            foreach (var d in Domains)
                lines.Add($"{ip}\t{d}");

            WriteAllLinesSafe(HostsPath, lines);
        }

        public static bool HasGrowtopiaHosts()
        {
            return ReadAllLinesSafe(HostsPath).Any(l => ContainsAnyDomain(l));
        }

        public static void RemoveGrowtopiaHosts()
        {
            List<string> lines = ReadAllLinesSafe(HostsPath);
            int marker = lines.IndexOf("# GTPS Launcher entries");
            if (marker > 0 && string.IsNullOrWhiteSpace(lines[marker - 1])) lines.RemoveAt(marker - 1);
            // The marker comment and the blank line before it are also removed here, although the
            // check for domains ignores comment lines.
            lines = lines.Where(l => !ContainsAnyDomain(l) && !l.Contains("# GTPS Launcher entries")).ToList();
            WriteAllLinesSafe(HostsPath, lines);
        }

        private static bool ContainsAnyDomain(string line)
        {
            string trim = line.Trim();
            // Commented-out lines never count as entries, so they are neither detected nor
            // removed.
            if (trim.StartsWith("#")) return false;
            return Domains.Any(d => trim.Contains(d, StringComparison.OrdinalIgnoreCase));
        }

        private static List<string> ReadAllLinesSafe(string path)
        {
            if (!File.Exists(path)) return new List<string>();
            // Read raw bytes and decode as UTF-8 without BOM checking
            byte[] bytes = File.ReadAllBytes(path);
            string text = Encoding.UTF8.GetString(bytes);
            // A replacement character signals invalid UTF-8, and the file is then re-read using
            // the system default encoding.
            if (text.Contains('\uFFFD')) // replacement char means bad UTF-8, fall back to Default
                text = File.ReadAllText(path, Encoding.Default);
            return text.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n').ToList();
        }

        private static void WriteAllLinesSafe(string path, List<string> lines)
        {
            string text = string.Join(Environment.NewLine, lines);
            // The file is always rewritten as UTF-8 without a BOM, whatever encoding was read.
            File.WriteAllText(path, text, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
        }
    }
}
