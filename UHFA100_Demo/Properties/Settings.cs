/*
 * Holds three per-user values through ApplicationSettingsBase: the flags A100OnLine and
 * ConsoleEnable and the string ComPortName, which default to false, false and an empty string.
 * Each property reads or writes its value by name through the base indexer, and changes reach the
 * user's configuration file when Save is called.
 */
using System.Configuration;

namespace UHFA100_Demo.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so that property reads and writes from
        /// several threads are serialized, and Default hands out that same wrapper to every caller.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool A100OnLine
        {
            get { return (bool)this["A100OnLine"]; }
            set { this["A100OnLine"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ConsoleEnable
        {
            get { return (bool)this["ConsoleEnable"]; }
            set { this["ConsoleEnable"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ComPortName
        {
            get { return (string)this["ComPortName"]; }
            set { this["ComPortName"] = value; }
        }
    }
}
