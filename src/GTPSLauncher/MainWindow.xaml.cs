/*
 * Binds the WPF window to settings loaded once when the window is constructed, so edits made
 * through the bindings change that same object and reach disk only when Apply is pressed. On load,
 * and after each apply, the status line reports whether hosts entries exist and warns when the
 * process lacks administrator rights.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace GTPSLauncher
{
    public partial class MainWindow : Window
    {
        private readonly AppSettings _settings = SettingsStore.Load();

        public MainWindow()
        {
            InitializeComponent();
            DataContext = _settings;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) => RefreshStatus("");

        /// <summary>
        /// Saves the settings, then points the hosts file, writes the chat-filter flag and starts
        /// the game as they say.
        /// </summary>
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            // Enabling GTPS without an IP returns before saving, so nothing on disk changes.
            if (_settings.EnableGtps && string.IsNullOrWhiteSpace(_settings.ServerIp))
            {
                StatusText.Text = "Enter the server IP first.";
                return;
            }

            // Saving comes first, so the settings are kept even if a later hosts or flags step
            // throws.
            SettingsStore.Save(_settings);
            if (_settings.EnableGtps)
                HostsManager.UpsertGrowtopiaHosts(_settings.ServerIp);
            else
                HostsManager.RemoveGrowtopiaHosts();
            FeatureFlags.ApplyDisableFilters(_settings.DisableFilters);

            string note = "";
            if (_settings.LaunchOnApply)
            {
                if (File.Exists(_settings.GrowtopiaPath))
                    Process.Start(new ProcessStartInfo(_settings.GrowtopiaPath) { UseShellExecute = true });
                else
                    note = "Growtopia was not found at \"" + _settings.GrowtopiaPath + "\". ";
            }
            // A missing game path is prefixed to the hosts status, e.g. Growtopia was not found at
            // "x". No hosts entries.
            RefreshStatus(note);
        }

        private void RefreshStatus(string note)
        {
            string status = note + (HostsManager.HasGrowtopiaHosts() ? "Hosts entries are present." : "No hosts entries.");
            if (!Admin.IsAdministrator())
                status += " Run as administrator to change the hosts file.";
            StatusText.Text = status;
        }
    }
}
