/*
 * Reads and writes Windows .ini files at a single path. Single-value reads and writes and the
 * section dump go through the Win32 profile functions in kernel32, while ReadINIFile parses the
 * file itself with a StreamReader. The section helpers are built on ReadINIValue and
 * WriteINIValue. Nothing is cached, so every call goes back to the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Legacy
{
    public class IniFile
    {
        /// <summary>
        /// The constructor does not check this path, so a missing file shows up as empty reads, or
        /// as an exception from FileStream in ReadINIFile.
        /// </summary>
        readonly string IniFilePathName;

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

        public bool Exists()
        {
            return File.Exists(IniFilePathName);
        }

        public string IniFileLocation
        {
            // FileInfo does not need the file to exist, so this returns the parent directory of
            // the path even before the file is created.
            get
            {
                FileInfo f = new FileInfo(IniFilePathName);
                return f.Directory.ToString();
            }
        }


        public string ReadINIValue(string section, string key)
        {
            // GetPrivateProfileString signals truncation by returning the buffer size minus one,
            // or minus two in some cases, so the loop retries with 512 more characters until the
            // count drops below that mark. Example: a 600-character value returns 511 into a 512
            // buffer, which is at least 510, so the retry with 1024 returns 600 and ends the loop.
            // A missing key yields the empty default.
            int bufferSize = 512;
            var buffer = new StringBuilder(bufferSize);
            int countWritten = GetPrivateProfileString(section, key, string.Empty, buffer, bufferSize, IniFilePathName);
            while (countWritten >= bufferSize - 2)
            {
                bufferSize += 512;
                buffer = new StringBuilder(bufferSize);
                countWritten = GetPrivateProfileString(section, key, string.Empty, buffer, bufferSize, IniFilePathName);
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Returns null when the main key is missing or empty. Otherwise the dictionary holds the
        /// main key plus every requested key, with an empty string for keys absent from the file. A
        /// key repeated in keys, or equal to mainKey, makes Add throw.
        /// </summary>
        public Dictionary<string, string> ReadINISection(string sectionName, string mainKey, string[] keys)
        {
            var dict = new Dictionary<string, string>();
            var value = ReadINIValue(sectionName, mainKey);
            if (value == string.Empty)
                return null;
            dict.Add(mainKey, value); // always read the main key

            foreach (var key in keys)
            {
                var valueStr = ReadINIValue(sectionName, key);
                dict.Add(key, valueStr);
            }
            return dict;
        }

        /// <summary>
        /// Every requested key gets an entry, which is empty when the key is absent, and a
        /// duplicate key makes Add throw.
        /// </summary>
        public Dictionary<string, string> ReadINISection(string sectionName, string[] keys)
        {
            var dict = new Dictionary<string, string>();
            foreach (var key in keys)
            {

                var value = ReadINIValue(sectionName, key);
                dict.Add(key, value);
            }
            return dict;
        }

        /// <summary>
        /// Returns all keys and values in a section
        /// </summary>
        public Dictionary<string, string> ReadINISection(string sectionName)
        {
            var buffer = new Byte[2048];

            GetPrivateProfileSection(sectionName, buffer, 2048, IniFilePathName);
            // The buffer holds key=value entries separated by null characters and ending in zeros.
            // Trimming the zeros before splitting keeps empty trailing strings out of the list.
            string[] tmp = Encoding.ASCII.GetString(buffer).Trim('\0').Split('\0');

            // Entries without '=' are skipped. The value is all the text after the first '='.
            // A duplicate key throws in ToDictionary.
            return tmp.Select(line => line.Split(new[] { '=' }, 2))
                                        .Where(token => token.Length > 1)
                                        .ToDictionary(token => token[0], token => token[1]);
        }

        public Dictionary<string, Dictionary<string, string>> ReadINIFile(Encoding encoding)
        {
            var section = new Dictionary<string, string>();
            var mask = new Dictionary<string, Dictionary<string, string>>();

            using (var fileStream = new FileStream(IniFilePathName, FileMode.Open, FileAccess.Read))
            {
                using (var streamReader = new StreamReader(fileStream, encoding))
                {
                    while (!streamReader.EndOfStream)
                    {
                        var lineText = streamReader.ReadLine();

                        if (String.IsNullOrEmpty(lineText))
                            continue;

                        // A header is any line that starts with '[' and ends with ']', and its
                        // name is the untrimmed text between them.
                        if (lineText.StartsWith("[".NlsNeutral()) && lineText.EndsWith("]".NlsNeutral()))
                        {
                            var section_name = lineText.Substring(1, lineText.Length - 2);

                            // Only a new section name switches the target dictionary, so a
                            // repeated header leaves section pointing at the one opened last.
                            if (!mask.ContainsKey(section_name))
                            {
                                section = new Dictionary<string, string>();
                                mask.Add(section_name, section);
                            }
                        }
                        else
                        {
                            var keyPos = lineText.IndexOf('=');
                            // Lines without '=' or starting with it are skipped. The key is the
                            // text before the first '=' and the value is everything after it, so
                            // "a=b=c" gives key "a" and value "b=c". A key seen twice keeps its
                            // last value. Key-value lines before the first header go into a
                            // dictionary that is never added to mask.
                            if (keyPos <= 0)
                                continue;
                            var key = lineText.Substring(0, lineText.IndexOf('='));
                            var val = lineText.Substring(lineText.IndexOf('=') + 1);
                            section[key] = val;
                        }
                    }
                }
            }
            return mask;
        }

        /// <summary>
        /// Parses the .ini file into a dictionary of sections, each holding its keys and values,
        /// using the system's default encoding.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> ReadINIFile()
        {
            return ReadINIFile(Encoding.Default);
        }

        /// <summary>
        /// Writes a key-value pair to an ini file. Section and Key must not be empty.
        /// </summary>
        public void WriteINIValue(string section, string key, string value)
        {
            // Passing a null value deletes the key, as the Win32 function does.
            WritePrivateProfileString(section, key, value, IniFilePathName);
        }

        public void WriteINISection(string section, Dictionary<string, string> sectionData)
        {
            // Makes one Win32 write per pair. Keys already in the section but missing from
            // sectionData are left as they are.
            foreach (var data in sectionData)
            {
                WriteINIValue(section, data.Key, data.Value);
            }
        }
    }
}
