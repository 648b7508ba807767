using Microsoft.Win32;
using System;

namespace RENVETIX.ElsaTia.Common
{
    public class ClassesRootRegistryWrapper
    {
        // For HKEY_CLASSES_ROOT
        // path: @".txt" => <value name>: Content Type
        // path: @"txtfile" => <value name>
        // path: @"txtfile\CLSID"
        public object Read(string path, string valueName)
        {
            Contract.RequiresNotNull(path, "path");

            RegistryKey parent = Registry.ClassesRoot;
            var paths = path.Split('\\');

            if (paths == null || paths.Length == 0)
                return (null);

            for (int i = 0; i < paths.Length; i++)
            {
                parent = parent.OpenSubKey(paths[i]);
                if (parent == null)
                    return null;
                if (i == paths.Length - 1)
                    return parent.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            }

            return (null);
        }

        /// <summary>
        /// Reads the names of the sub keys below the given key of a file extension.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <param name="registryKey"></param>
        /// <returns></returns>
        public string[] ReadSubKeyNames(string fileExtension, string registryKey)
        {
            // Returns an empty array, not null, if the extension key or its subkey is missing.
            var extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(fileExtension);
            extensionKey = extensionKey?.OpenSubKey(registryKey);
            if (extensionKey == null)
            {
                // The system cannot find the file specified
                return Array.Empty<string>();
            }
            return extensionKey.GetSubKeyNames();
        }

        public string[] ReadValueNames(string fileExtension, string registryKey)
        {
            var extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(fileExtension);
            extensionKey = extensionKey?.OpenSubKey(registryKey);
            if (extensionKey == null)
            {
                // The system cannot find the file specified
                return Array.Empty<string>();
            }
            return extensionKey.GetValueNames();
        }

        /// <summary>
        /// If the value is missing, valueKey is returned as the default value.
        /// </summary>
        public object ReadValue(string registryKey, string entryKey, string valueKey)
        {
            var extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(registryKey);
            if (extensionKey == null)
            {
                // The system cannot find the file specified
                return null;
            }
            return extensionKey.GetValue(entryKey, valueKey);
        }
    }
}
