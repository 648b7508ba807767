/*
 * Holds the creator and timestamps shared by repository items, read from an INI-style section
 * passed in as a key/value dictionary. The base class parses timestamps leniently and skips bad
 * values. ManagedRepositoryHeader adds library fields and parses its timestamps strictly with the
 * sortable "s" pattern, so a malformed value there throws instead of being ignored.
 */
using System;
using System.IO;
using System.CodeDom;

using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Legacy
{
    public class AbstractRepositoryItem
    {

        public string Creator { get; internal set; }
        public DateTime CreationTime { get; internal set; }
        public DateTime LastModificationTime { get; internal set; }

        /// <summary>
        /// Returns null, not an empty string, when the key is absent, so callers can tell a missing
        /// key from a present but empty value.
        /// </summary>
        protected string GetDictionaryItem(Dictionary<string, string> section, string key)
        {
            string result = string.Empty;
            if (!section.TryGetValue(key, out result))
                return null;
            return result;
        }



        /// <summary>
        /// A timestamp is set only when its key exists and DateTime.TryParse succeeds under the
        /// current culture. Otherwise the property keeps its previous value, which is
        /// default(DateTime) on a new object.
        /// </summary>
        protected void InitializeCommonData(Dictionary<string, string> sectionData)
        {
            Creator = GetDictionaryItem(sectionData, "Creator".NlsNeutral());

            string temp = GetDictionaryItem(sectionData, "CreationTime".NlsNeutral());
            if (temp != null)
            {
                DateTime result;
                if (DateTime.TryParse(temp, out result))
                {
                    CreationTime = result;
                }
            }
            temp = GetDictionaryItem(sectionData, "LastModificationTime".NlsNeutral());
            if (temp != null)
            {
                DateTime result;
                if (DateTime.TryParse(temp, out result))
                {
                    LastModificationTime = result;
                }
            }
        }
    }

    public class ManagedRepositoryHeader : AbstractRepositoryItem
    {
        public string ManagedType { get; internal set; }
        public string Version { get; internal set; }
        public string Name { get; internal set; }
        public string Location { get; internal set; }

        public ManagedRepositoryHeader(Dictionary<string, string> sectionData)
        {
            Location = GetDictionaryItem(sectionData, "Path".NlsNeutral());
            ManagedType = GetDictionaryItem(sectionData, "SpecialPath".NlsNeutral());
            Version = GetDictionaryItem(sectionData, "Version".NlsNeutral());
            Name = GetDictionaryItem(sectionData, "LibraryName".NlsNeutral());
            String temp = GetDictionaryItem(sectionData, "CreationTime".NlsNeutral());
            if (!string.IsNullOrEmpty(temp))
            {
                // ParseExact with the "s" pattern (yyyy-MM-ddTHH:mm:ss) throws FormatException on
                // any other layout; the null provider means the current culture.
                CreationTime = DateTime.ParseExact(temp, "s".NlsNeutral(), null);
            }
            temp = GetDictionaryItem(sectionData, "LastModificationTime".NlsNeutral());
            // A missing or empty LastModificationTime falls back to CreationTime, which is itself
            // default(DateTime) when that key was missing too.
            LastModificationTime = string.IsNullOrEmpty(temp) ? CreationTime : DateTime.ParseExact(temp, "s".NlsNeutral(), null);
        }
    }
}
