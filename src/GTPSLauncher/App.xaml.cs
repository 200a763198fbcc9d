/*
 * Hooks both the app-domain and the WPF dispatcher unhandled-exception events at startup, so each
 * crash appends a timestamped entry to crash.log under the user's local application data folder.
 */
using System;
using System.IO;
using System.Windows;

namespace GTPSLauncher
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Log any crash to a file next to the app, so the launcher never just closes silently
            AppDomain.CurrentDomain.UnhandledException += (_, args) =>
            {
                // ExceptionObject may not be an Exception, in which case the cast yields null and
                // the entry reads "<no exception>"; errors while logging are swallowed so the
                // handler itself never throws.
                try { WriteCrashLog(args.ExceptionObject as Exception, "UnhandledException"); } catch { }
            };
            DispatcherUnhandledException += (_, args) =>
            {
                try { WriteCrashLog(args.Exception, "DispatcherUnhandledException"); } catch { }
            };

            base.OnStartup(e);
        }

        private static void WriteCrashLog(Exception? ex, string kind)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FreeLauncher");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "crash.log");
            string msg = $"\n[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {kind}\n{(ex?.ToString() ?? "<no exception>")}\n";
            File.AppendAllText(path, msg);
        }
    }
}
