/*
 * Stores string settings as named values under one fixed key in the current user's registry hive,
 * opening that key again for every save and every load. Security, I/O and access-denied errors are
 * swallowed, so a failed save does nothing and a failed load returns null.
 */
using Microsoft.Win32;
using System.IO;
using System.Security;

namespace Costs.KeyValueLib
{
    public class KeyValueRegistryStorage : KeyValueStorageBase
    {
        const string AppRootKey = @"SOFTWARE\Mirivex\Costs";

        public override void SaveKeyValue(string keyName, string value)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(AppRootKey))
                {
                    if (key == null)
                    {
                        return;
                    }
                    // A null value is stored as an empty string, so it reads back as "" and not as
                    // null.
                    key.SetValue(keyName, value ?? "");
                }
            }
            catch (SecurityException)
            {
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }

        public override string LoadValue(string keyName)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(AppRootKey))
                {
                    if (key == null)
                    {
                        return null;
                    }
                    // A value of a non-string registry type comes back as null through the as
                    // cast, the same as a missing name.
                    return key.GetValue(keyName) as string;
                }
            }
            catch (SecurityException)
            {
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            return null;
        }
    }
}
