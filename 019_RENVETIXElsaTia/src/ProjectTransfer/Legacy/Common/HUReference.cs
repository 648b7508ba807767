/*
 * Turns text records of a managed library into typed objects. HUReference splits a '!'-separated
 * term into a GUID, a path and a seconds count that becomes a DateTime. The repository item
 * classes read their values from a key/value section dictionary. AbstractRepositoryItem holds the
 * creator and time fields shared by derived items, plus a lookup that returns null when a key is
 * missing. ManagedRepositoryHeader fills those fields from a settings section using exact
 * sortable-format parsing.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public class HUReference
	{
		public string HuPath { get; internal set; }
		public string HuGUID { get; internal set; }
		public DateTime CreationTime { get; internal set; }

		/// <summary>
		/// Only a term with exactly three parts sets the properties; any other count leaves them
		/// null or default. For example, "G!P!3600" yields GUID "G", path "P" and a time one hour
		/// after the base date.
		/// </summary>
		public HUReference(string huReferenceTerm)
		{
			string[]	huElements = huReferenceTerm.Split('!');
			if(huElements.Length == 3) {
				HuGUID = huElements[0];
				HuPath = huElements[1];
				CreationTime = CreateDateTime(huElements[2]);
			}
		}
		 
		private DateTime CreateDateTime(string secondsTerm)
		{
			// based on '1.1.1901'
			DateTime basicTime = new DateTime(1901, 1, 1,0,0,0);

			long seconds;
			try
			{
				// Text that is not a number is caught below and counts as zero seconds, so it
				// returns the base date itself.
				seconds = long.Parse(secondsTerm);
			}
			catch (FormatException)
			{
				seconds = 0;
			}
			return basicTime.AddSeconds(seconds);
		}
	}

	public class AbstractRepositoryItem
	{
		public string Creator { get; internal set; }
		public DateTime CreationTime { get; internal set; }
		public DateTime LastModificationTime { get; internal set; }

		#region Utility events

		/// <summary>
		/// Returns null for a missing key, so callers can tell an absent key from one stored with
		/// an empty value.
		/// </summary>
		protected string GetDictionaryItem(Dictionary<string, string> section, string key)
		{
			string value = string.Empty;
			if (!section.TryGetValue(key, out value))
				return null;
			return value;
		}

		#endregion

		#region Private

		/// <summary>
		/// Uses culture-dependent TryParse; a time value that is missing or unparsable leaves the
		/// property at its default.
		/// </summary>
		protected void InitializeCommonData(Dictionary<string, string> sectionData)
		{
			Creator = GetDictionaryItem(sectionData, "Creator".NlsNeutral());
			string value = GetDictionaryItem(sectionData, "CreationTime".NlsNeutral());
			DateTime ct;
			if (value != null && DateTime.TryParse(value, out ct))
				CreationTime = ct;
			value = GetDictionaryItem(sectionData, "LastModificationTime".NlsNeutral());
			DateTime lmt;
			if (value != null && DateTime.TryParse(value, out lmt))
				LastModificationTime = lmt;
		}
		#endregion
	}
	public class ManagedRepositoryHeader: AbstractRepositoryItem
	{
		public string ManagedType { get; internal set; }
		public string Version { get; internal set; }
		public string Name { get; internal set; }
		public string Location { get; internal set; }

		/// <summary>
		/// Does not call InitializeCommonData, so Creator stays unset here. The "SpecialPath" value
		/// becomes ManagedType.
		/// </summary>
		public ManagedRepositoryHeader(Dictionary<string, string> sectionData)
		{
			Location = GetDictionaryItem(sectionData, "Path".NlsNeutral());
			ManagedType = GetDictionaryItem(sectionData, "SpecialPath".NlsNeutral());
			Version = GetDictionaryItem(sectionData, "Version".NlsNeutral());
			Name = GetDictionaryItem(sectionData, "LibraryName".NlsNeutral());
			string value = GetDictionaryItem(sectionData, "CreationTime".NlsNeutral());
			if (!string.IsNullOrEmpty(value))
				CreationTime = DateTime.ParseExact(value, "s".NlsNeutral(), null);
			value = GetDictionaryItem(sectionData, "LastModificationTime".NlsNeutral());
			// When the file has no last-modification value, it takes the creation time; if that
			// was also absent, both stay default.
			LastModificationTime = string.IsNullOrEmpty(value) ? CreationTime : DateTime.ParseExact(value, "s".NlsNeutral(), null);
		}
	}
}
