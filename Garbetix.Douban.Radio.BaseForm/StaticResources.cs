using System.IO;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Settings, folders and addresses that the forms share.
    /// </summary>
    internal static class StaticResources
    {
        private static readonly SettingManager _settingManager = new SettingManager(Properties.Settings.Default);

        /// <summary>
        /// The one settings instance; every form reads and saves through it.
        /// </summary>
        public static Properties.Settings Settings
        {
            get { return Properties.Settings.Default; }
        }

        /// <summary>
        /// Reads and writes settings by name, such as the hotkeys by command ID.
        /// </summary>
        public static SettingManager SettingManager
        {
            get { return _settingManager; }
        }

        /// <summary>
        /// The Plugin folder beside the program, where PluginService loads plugins from.
        /// </summary>
        public static string PluginPath
        {
            get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Plugin"); }
        }

        /// <summary>
        /// The radio page the form shows.
        /// </summary>
        public static string RadioUrl
        {
            get { return @"http://douban.fm/radio"; }
        }
    }
}
