/*
 * Reads and writes INI files at one stored path, mostly through the Win32 private-profile
 * functions from kernel32. Single values are fetched with a buffer that grows until the text fits,
 * and the key-list overloads of ReadINISection build dictionaries from repeated single-value
 * reads. The name-only ReadINISection gets a whole section in one call as null-separated
 * "key=value" strings. ReadINIFile skips the Win32 calls and parses the file itself with a chosen
 * encoding, returning every section's keys. Writes go one key at a time through
 * WritePrivateProfileString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
    public class IniFile
    {
        private readonly string IniFilePathName;

        /// <summary>
        /// Declared without a CharSet, so strings are marshalled as ANSI.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileSection(string section, byte[] returnBuffer, int bufferSize, string filePath);

        public IniFile(string iniFilePathName)
        {
            IniFilePathName = iniFilePathName;
        }

        public bool Exists() => File.Exists(IniFilePathName);

        public string IniFileLocation
        {
            get
            {
                // Throws for paths FileInfo cannot accept; the result is the containing
                // directory's path.
                FileInfo myfinfo = new FileInfo(IniFilePathName);
                return myfinfo.Directory.ToString();
            }
        }

        /// <summary>
        /// A missing key returns string.Empty, the default passed to each call.
        /// </summary>
        public string ReadINIValue(string section, string key)
        {
            int bufferCapacity = 512;
            StringBuilder buffer = new StringBuilder(bufferCapacity);
            int numberOfReadCharacters = GetPrivateProfileString(section, key, string.Empty, buffer, bufferCapacity, IniFilePathName);
            // GetPrivateProfileString returns size - 1 (or size - 2 in some cases) when it
            // truncates, so a result of 510 or more with 512 chars triggers a retry with 1024, and
            // so on until the value fits.
            while (numberOfReadCharacters >= (bufferCapacity - 2))
            {
                bufferCapacity += 512;
                buffer = new StringBuilder(bufferCapacity);
                numberOfReadCharacters = GetPrivateProfileString(section, key, string.Empty, buffer, bufferCapacity, IniFilePathName);
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Returns null when mainKey reads as empty, so an empty value counts as missing; keys must
        /// be distinct and exclude mainKey, since Dictionary.Add throws on duplicates.
        /// </summary>
        public Dictionary<string, string> ReadINISection(string sectionName, string mainKey, string[] keys)
        {
            Dictionary<string, string> sectionData = new Dictionary<string, string>();
            String value;
            // Read VALUE for MAIN KEY
            value = ReadINIValue(sectionName, mainKey);
            if (value == string.Empty)
                return null; // If Main Key is not found, return null
            else
                sectionData.Add(mainKey, value);
            // Read values for other keys
            foreach (string key in keys)
            {
                value = ReadINIValue(sectionName, key);
                sectionData.Add(key, value);
            }
            return sectionData;
        }

        /// <summary>
        /// Keys that are absent in the file still appear, with empty values.
        /// </summary>
        public Dictionary<string, string> ReadINISection(string sectionName, string[] keys)
        {
            Dictionary<string, string> sectionData = new Dictionary<string, string>();
            foreach (string key in keys)
            {
                string value = ReadINIValue(sectionName, key);
                sectionData.Add(key, value);
            }
            return sectionData;
        }

        /// <summary>
        /// Reads at most 2048 bytes of the section; the buffer is decoded as ASCII, split at nulls,
        /// and each line is cut at its first '=' only, so "a=b=c" gives key "a" and value "b=c".
        /// </summary>
        public Dictionary<string, string> ReadINISection(string sectionName)
        {
            byte[] buffer = new byte[2048];
            GetPrivateProfileSection(sectionName, buffer, 2048, IniFilePathName);
            return Encoding.ASCII.GetString(buffer).Trim('\0')
                .Split('\0')
                .Select(line => line.Split(new[] { RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("=")[0] }, 2))
                .Where(token => token.Length > 1)
                .ToDictionary(token => token[0], token => token[1]);
        }

        /// <summary>
        /// Opens the file directly, so it throws when the file is missing rather than returning
        /// defaults.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> ReadINIFile(Encoding encoding)
        {
            Dictionary<string, string> sectionProperties = new Dictionary<string, string>();
            Dictionary<string, Dictionary<string, string>> iniFileData = new Dictionary<string, Dictionary<string, string>>();

            using (FileStream iniFileStream = new FileStream(IniFilePathName, FileMode.Open, FileAccess.Read))
            {
                using (var reader = new StreamReader(iniFileStream, encoding))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        if (string.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        //if it is a section tag
                        if (line.StartsWith(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("[")) && line.EndsWith(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("]")))
                        {
                            string sectionName = line.Substring(1, line.Length - 2);
                            if (!iniFileData.ContainsKey(sectionName))
                            {
                                sectionProperties = new Dictionary<string, string>();
                                iniFileData.Add(sectionName, sectionProperties);
                            }
                            continue;
                        }
                        //if it a key/value setting
                        if (line.IndexOf(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("=")[0]) > 0)
                        {
                            string key = line.Substring(0, line.IndexOf(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("=")[0]));
                            string value = line.Substring(line.IndexOf(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("=")[0]) + 1);
                            // Values equal to "nil" in any case are left out, so callers see those
                            // keys as absent; keys and values are not trimmed, and later
                            // duplicates overwrite earlier ones.
                            if (!value.Equals(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("nil"), StringComparison.InvariantCultureIgnoreCase))
                            {
                                sectionProperties[key] = value;
                            }
                        }
                    }
                }
            }

            return iniFileData;
        }

        public Dictionary<string, Dictionary<string, string>> ReadINIFile()
        {
            // Decodes with Encoding.Default, whose code page depends on the runtime and system.
            return ReadINIFile(Encoding.Default);
        }

        public void WriteINIValue(string section, string key, string value)
        {
            // The Win32 result is discarded, so a failed write is not reported.
            WritePrivateProfileString(section, key, value, IniFilePathName);
        }

        public void WriteINISection(string section, Dictionary<string, string> sectionData)
        {
            // Each pair is a separate write to the file, in the dictionary's enumeration order.
            foreach (var pair in sectionData)
            {
                WriteINIValue(section, pair.Key, pair.Value);
            }

        }

    }
}
