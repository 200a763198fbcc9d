/*
 * Plain mutable launcher options: strings start empty, DisableFilters and LaunchOnApply start
 * true, and the other flags start false.
 */
namespace GTPSLauncher
{
    public class AppSettings
    {
        public string ServerIp { get; set; } = "";
        public bool DisableFilters { get; set; } = true;
        public bool LaunchOnApply { get; set; } = true;
        public string GrowtopiaPath { get; set; } = "";
        public bool EnableGtps { get; set; }
        public bool EnableSmoothing { get; set; }
    }
}
