/*
 * Reads string values from the local-machine or current-user registry and writes string values to
 * the current-user registry, opening keys read-only for reads.
 */
using Microsoft.Win32;

namespace StageEula
{
    public static class StageRegistryTools
    {
        public static string GetLocalMachineRegistryValue(string path, string key)
        {
            string value = "";
            using (var subKey = Registry.LocalMachine.OpenSubKey(path, false))
                if (subKey != null)
                {
                    var data = subKey.GetValue(key);
                    // A missing value, or non-string data such as a DWORD or binary value, yields
                    // an empty string.
                    value = data is string ? data.ToString() : "";
                }

            return value;
        }

        public static string GetCurrentUserRegistryValue(string path, string key)
        {
            string value = "";
            using (var subKey = Registry.CurrentUser.OpenSubKey(path, false))
                if (subKey != null)
                {
                    var data = subKey.GetValue(key);
                    value = data is string ? data.ToString() : "";
                }

            return value;
        }

        public static string SetCurrentUserRegistryValue(string path, string key, string value)
        {
            string err = "";
            try
            {
                // CreateSubKey opens the path if it exists or creates every missing level, with
                // write access.
                using (var regKey = Registry.CurrentUser.CreateSubKey(path))
                    regKey.SetValue(key, value, RegistryValueKind.String);
            }
            catch (System.NullReferenceException e)
            {
                // Only a NullReferenceException is caught and returned as its message; success
                // returns an empty string.
                err = e.Message;
            }


            return err;
        }
    }
}
