/*
 * Persists AppSettings as JSON at the path from Paths.GetSettingsPath, reading the whole file on
 * Load and overwriting it whole on Save.
 */
using System.IO;
using System.Text.Json;

namespace GTPSLauncher
{
    public static class SettingsStore
    {
        /// <summary>
        /// With no saved file, AppSettings' own defaults apply.
        /// </summary>
        public static AppSettings Load()
        {
            string path = Paths.GetSettingsPath();
            if (!File.Exists(path)) return new AppSettings();
            // A file holding JSON null deserializes to null, which also falls back to defaults.
            return JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(path)) ?? new AppSettings();
        }

        public static void Save(AppSettings settings)
        {
            string path = Paths.GetSettingsPath();
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, JsonSerializer.Serialize(settings));
        }
    }
}
