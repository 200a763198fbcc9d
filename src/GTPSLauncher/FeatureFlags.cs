/*
 * Sets the EnableSQLChatFilter entry in the feature-flags YAML to the inverse of the disable
 * option, clearing read-only to write and marking the file read-only afterwards. The edit is a
 * line-based upsert rather than a YAML parse, and any failure is ignored.
 */
using System;
using System.IO;

namespace GTPSLauncher
{
    public static class FeatureFlags
    {
        public static void ApplyDisableFilters(bool disableFilters)
        {
            string path = Paths.GetFeatureFlagsPath();
            // A missing file is left absent rather than created.
            if (!File.Exists(path)) return;

            try
            {
                FileAttributes attrs = File.GetAttributes(path);
                if (attrs.HasFlag(FileAttributes.ReadOnly))
                    File.SetAttributes(path, attrs & ~FileAttributes.ReadOnly);

                string yaml = File.ReadAllText(path);
                bool enableFilter = !disableFilters;

                yaml = UpsertYamlBool(yaml, "EnableSQLChatFilter", enableFilter);

                File.WriteAllText(path, yaml);

                attrs = File.GetAttributes(path);
                File.SetAttributes(path, attrs | FileAttributes.ReadOnly);
            }
            catch
            {
                // Best-effort; launcher continues even if write fails
            }
        }

        private static string UpsertYamlBool(string yaml, string key, bool value)
        {
            string newLine = key + ": " + (value ? "true" : "false");
            // Line endings are normalised to \n so splitting works for CRLF, LF or lone-CR files,
            // and the result is written back with Environment.NewLine.
            string[] lines = yaml.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            bool replaced = false;
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].TrimStart().StartsWith(key + ":", StringComparison.OrdinalIgnoreCase))
                {
                    // Keeps the original leading whitespace so an indented key stays nested; only
                    // the first matching line is replaced.
                    string indent = lines[i].Substring(0, lines[i].Length - lines[i].TrimStart().Length);
                    lines[i] = indent + newLine;
                    replaced = true;
                    break;
                }
            }
            if (!replaced)
            {
                // Trailing blank lines are trimmed before appending, e.g. "A: 1\n\n" becomes "A:
                // 1\nEnableSQLChatFilter: true\n".
                return (string.Join("\n", lines).TrimEnd('\n') + "\n" + newLine + "\n").Replace("\n", Environment.NewLine);
            }
            return string.Join("\n", lines).Replace("\n", Environment.NewLine);
        }
    }
}
