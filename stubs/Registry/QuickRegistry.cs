// Stand-in for the QuickRegistry helper (namespace Registry), written from the calls in Form1.Window.cs
// and TDDialog.cs. A small replacement handing on to Microsoft.Win32.Registry, which Mono keeps
// under ~/.mono/registry.
using System;
using Microsoft.Win32;

namespace Registry
{
    public class QuickRegistry
    {
        private RegistryKey key;

        private static RegistryKey hive(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "HKEY_LOCAL_MACHINE": return Microsoft.Win32.Registry.LocalMachine;
                case "HKEY_CLASSES_ROOT": return Microsoft.Win32.Registry.ClassesRoot;
                case "HKEY_USERS": return Microsoft.Win32.Registry.Users;
                default: return Microsoft.Win32.Registry.CurrentUser;
            }
        }

        /// <summary>
        /// Opens an existing key; false when there is none.
        /// </summary>
        public bool OpenKey(string hiveName, string subKey, bool writable)
        {
            Close(false);
            key = hive(hiveName).OpenSubKey(subKey.TrimEnd('\\'), writable);
            return key != null;
        }

        /// <summary>
        /// Creates the key, or opens it where it is already there, for writing.
        /// </summary>
        public void CreateKey(string hiveName, string subKey)
        {
            Close(false);
            key = hive(hiveName).CreateSubKey(subKey.TrimEnd('\\'));
        }

        /// <summary>
        /// The value of the open key; throws when the key or the value is not there.
        /// </summary>
        public object GetValue(string name)
        {
            if (key == null) throw new InvalidOperationException("No registry key is open.");
            object value = key.GetValue(name);
            if (value == null) throw new ArgumentException("The registry key has no value " + name + ".");
            return value;
        }

        public void SetValue(string name, string value)
        {
            if (key == null) throw new InvalidOperationException("No registry key is open.");
            key.SetValue(name, value);
        }

        /// <summary>
        /// Closes the open key, first writing it out when flush is set.
        /// </summary>
        public void Close(bool flush)
        {
            if (key == null) return;
            if (flush) key.Flush();
            key.Close();
            key = null;
        }
    }
}
