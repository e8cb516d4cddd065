// Stand-in for the outside Registry library: keys and string values under one root hive,
// handed on to Microsoft.Win32.Registry (Mono keeps it in the user's folder).
using Microsoft.Win32;

namespace Registry {
    public class Registry {
        private RegistryKey root = Microsoft.Win32.Registry.CurrentUser;

        /// <summary>2147483649 (0x80000001) is the current user's hive, 2147483650 the machine's.</summary>
        public void RootKey(uint hive) {
            root = hive == 0x80000002 ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
        }

        public void CreateSubKey(string parent, string key) {
            root.CreateSubKey(parent + "\\" + key).Close();
        }

        public void SetStringValue(string key, string name, string value) {
            using (RegistryKey k = root.CreateSubKey(key)) {
                k.SetValue(name, value);
            }
        }

        /// <summary>The value's text; a missing key or value throws.</summary>
        public string GetString(string key, string name) {
            using (RegistryKey k = root.OpenSubKey(key)) {
                return k.GetValue(name).ToString();
            }
        }
    }
}
