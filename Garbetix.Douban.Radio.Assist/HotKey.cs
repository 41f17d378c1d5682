using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Garbetix.Douban.Radio.Assist
{
    public class HotKey
    {
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        /// <summary>
        /// Parses text such as "Ctrl+Alt+F" into modifiers and one key and registers it under the
        /// hotkey id, a command value or a plugin's. Unknown key names are caught, and the method
        /// returns false.
        /// </summary>
        public static bool RegisterHotKey(IntPtr hWnd, string hotKey, int id)
        {
            try
            {
                string[] hotKeys = hotKey.Split('+');
                KeyModifiers modifier = KeyModifiers.None;
                // Keys.Alt stands for "no key found", so text made only of modifiers is rejected.
                Keys key = Keys.Alt;
                foreach (string keyString in hotKeys)
                {
                    if (keyString == "Ctrl")
                        modifier |= KeyModifiers.Ctrl;
                    else if (keyString == "Shift")
                        modifier |= KeyModifiers.Shift;
                    else if (keyString == "Alt")
                        modifier |= KeyModifiers.Alt;
                    else if (keyString == "Win")
                        modifier |= KeyModifiers.WindowsKey;
                    else
                        key = (Keys)Enum.Parse(typeof(Keys), keyString);

                }
                if (key != Keys.Alt)
                {
                    // False when Windows rejects the registration, for example because another
                    // program holds the combination.
                    return HotKey.RegisterHotKey(hWnd, id, modifier, key);
                }
            }
            catch
            {
                //ignore;
            }
            return false;
        }
    }
}
