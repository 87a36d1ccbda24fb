/*
 * Reads and writes the add-in's options as string values under SOFTWARE\EZPivot, and reads those
 * of a sister add-in under SOFTWARE\<app>, below HKEY_CURRENT_USER or, after setHKLM, below
 * HKEY_LOCAL_MACHINE.
 */
using Microsoft.Win32;


namespace EZPivotUtil
{
    public class RegistryUtils
    {
        private static RegistryKey root = Registry.CurrentUser;

        /// <summary>
        /// Makes HKEY_LOCAL_MACHINE the root of every later read and write.
        /// </summary>
        public static void setHKLM()
        {
            root = Registry.LocalMachine;
        }

        /// <summary>
        /// The EZPivot value of that name; a missing key or value reads as "".
        /// </summary>
        public static string ReadRegKey(string name)
        {
            return ReadRegKey("", name);
        }

        /// <summary>
        /// The value of that name under SOFTWARE\app, where "" means EZPivot; for example
        /// ReadRegKey("EZFormat", "Installfolder") is "" unless the EZFormat add-in is installed.
        /// </summary>
        public static string ReadRegKey(string app, string name)
        {
            if (app == "")
            {
                app = "EZPivot";
            }
            using (RegistryKey key = root.OpenSubKey("SOFTWARE\\" + app))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }

        public static void WriteRegKey(string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey("SOFTWARE\\EZPivot"))
            {
                key.SetValue(name, value);
            }
        }
    }
}
