/*
 * Tests run one at a time because each one changes the process-wide current directory and
 * XDG_DATA_HOME. TempFolderTest points both at a new temp folder, so HostsManager, FeatureFlags
 * and SettingsStore touch only that folder, which is deleted afterwards.
 */
using System;
using System.IO;
using System.Linq;
using GTPSLauncher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTPSLauncher.Tests
{
    /// <summary>
    /// Points the hosts file (drivers/etc/hosts under the current directory on Linux) and
    /// LocalApplicationData (XDG_DATA_HOME) at a fresh temporary folder for each test.
    /// </summary>
    public abstract class TempFolderTest : IDisposable
    {
        /// <summary>
        /// Captured at field initialization, before the constructor changes the directory, so
        /// Dispose can restore it.
        /// </summary>
        private readonly string _oldDirectory = Environment.CurrentDirectory;
        protected readonly string Root = Directory.CreateTempSubdirectory().FullName;

        protected TempFolderTest()
        {
            Environment.CurrentDirectory = Root;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _oldDirectory;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            // The directory is restored first so the process no longer sits inside the folder
            // being deleted.
            Directory.Delete(Root, true);
        }
    }

    public class HostsManagerTests : TempFolderTest
    {
        private const string Marker = "# GTPS Launcher entries";
        private static readonly string[] Domains = { "growtopia1.com", "growtopia2.com", "www.growtopia1.com", "www.growtopia2.com" };

        /// <summary>
        /// Relative path, so it resolves under Root while the test has the current directory set
        /// there.
        /// </summary>
        private static string HostsPath => Path.Combine("drivers", "etc", "hosts");

        private static string[] WriteHosts()
        {
            // The commented-out growtopia1.com line must survive unchanged and not be treated as
            // an entry.
            string[] others = { "127.0.0.1\tlocalhost", "# 10.0.0.9\tgrowtopia1.com" };
            Directory.CreateDirectory(Path.GetDirectoryName(HostsPath)!);
            File.WriteAllLines(HostsPath, others);
            return others;
        }

        [Fact]
        public void Upsert_twice_leaves_one_block_with_the_new_ip()
        {
            string[] others = WriteHosts();

            HostsManager.UpsertGrowtopiaHosts("10.1.1.1");
            string first = File.ReadAllText(HostsPath);
            HostsManager.UpsertGrowtopiaHosts("10.2.2.2");

            Assert.Equal(first.Replace("10.1.1.1", "10.2.2.2"), File.ReadAllText(HostsPath));
            string[] lines = File.ReadAllLines(HostsPath);
            Assert.Single(lines, Marker);
            int marker = Array.IndexOf(lines, Marker);
            // The marker is followed by exactly the four domain lines, each tab-separated from the
            // IP, and nothing else.
            Assert.Equal(Domains.Select(d => "10.2.2.2\t" + d), lines.Skip(marker + 1));
            Assert.DoesNotContain(lines, l => l.Contains("10.1.1.1"));
            // Empty lines are skipped, so only that the two original lines still come first, in
            // order, is checked.
            Assert.Equal(others, lines.Where(l => l != "").Take(2));
            Assert.True(HostsManager.HasGrowtopiaHosts());
        }

        [Fact]
        public void Remove_drops_the_entries_and_marker_and_keeps_other_lines()
        {
            string[] others = WriteHosts();
            HostsManager.UpsertGrowtopiaHosts("10.1.1.1");

            HostsManager.RemoveGrowtopiaHosts();

            Assert.Equal(others, File.ReadAllLines(HostsPath));
            Assert.False(HostsManager.HasGrowtopiaHosts());
        }
    }

    public class FeatureFlagsTests : TempFolderTest
    {
        private static string WriteFlags(string yaml)
        {
            string path = Paths.GetFeatureFlagsPath();
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, yaml);
            return path;
        }

        [Fact]
        public void Disabling_filters_writes_false_keeps_indentation_and_leaves_the_file_read_only()
        {
            string path = WriteFlags("Chat:\n    EnableSQLChatFilter: true\nOther: 1\n");

            FeatureFlags.ApplyDisableFilters(true);

            // Only the value after the colon changes; the four-space indent and the other keys
            // stay as written.
            Assert.Equal(new[] { "Chat:", "    EnableSQLChatFilter: false", "Other: 1" }, File.ReadAllLines(path));
            Assert.True(File.GetAttributes(path).HasFlag(FileAttributes.ReadOnly));
        }

        [Fact]
        public void A_missing_key_is_appended_and_a_missing_file_is_not_made()
        {
            // With no flags file, applying does nothing and must not create one.
            FeatureFlags.ApplyDisableFilters(false);
            Assert.False(File.Exists(Paths.GetFeatureFlagsPath()));

            string path = WriteFlags("Other: 1\n\n");
            FeatureFlags.ApplyDisableFilters(false);

            // The trailing blank line is gone and the key is appended at top level; its value is
            // the negation of the argument, so passing false writes true.
            Assert.Equal(new[] { "Other: 1", "EnableSQLChatFilter: true" }, File.ReadAllLines(path));
        }
    }

    public class SettingsStoreTests : TempFolderTest
    {
        [Fact]
        public void Load_gives_defaults_without_a_file_and_what_was_saved_after_Save()
        {
            AppSettings defaults = SettingsStore.Load();
            // Defaults are an empty IP and path, DisableFilters and LaunchOnApply on, and
            // EnableGtps and EnableSmoothing off.
            Assert.Equal(("", true, true, "", false, false),
                (defaults.ServerIp, defaults.DisableFilters, defaults.LaunchOnApply, defaults.GrowtopiaPath, defaults.EnableGtps, defaults.EnableSmoothing));

            // Every field is set opposite to its default, so a field that failed to round-trip
            // would show up.
            SettingsStore.Save(new AppSettings { ServerIp = "10.3.3.3", DisableFilters = false, LaunchOnApply = false, GrowtopiaPath = "game.exe", EnableGtps = true, EnableSmoothing = true });
            AppSettings loaded = SettingsStore.Load();

            Assert.Equal(("10.3.3.3", false, false, "game.exe", true, true),
                (loaded.ServerIp, loaded.DisableFilters, loaded.LaunchOnApply, loaded.GrowtopiaPath, loaded.EnableGtps, loaded.EnableSmoothing));
        }
    }
}
