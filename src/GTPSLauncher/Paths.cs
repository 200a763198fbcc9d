using System;
using System.IO;

namespace GTPSLauncher
{
    public static class Paths
    {
        private static string LocalAppData => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        /// <summary>
        /// The game's own flags file, which FeatureFlags edits in place.
        /// </summary>
        public static string GetFeatureFlagsPath() => Path.Combine(LocalAppData, "Growtopia", "FeatureFlags.yaml");

        /// <summary>
        /// Kept in the same folder that App writes crash.log to.
        /// </summary>
        public static string GetSettingsPath() => Path.Combine(LocalAppData, "FreeLauncher", "settings.json");
    }
}
