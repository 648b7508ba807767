/*
 * Base for business rules that check and compare names. A name set through Name or SetNameSource
 * is trimmed into ConformingName, and IsSameName, the sequence-pattern check and the comparer all
 * work against it with culture-aware, optionally case-insensitive ordering. Setting a source also
 * clears GlobalConformingName. StripFormattings separately flattens formatted text into one
 * single-spaced line with an optional length cap.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	public abstract class NamingRule: BusinessRule, IComparer<string>
	{
		/// <summary>
		/// Constructors without an explicit length copy this shared default, so changing
		/// DefaultMaxLength later leaves existing rules unchanged.
		/// </summary>
		static NamingRule()
		{
			DefaultMaxLength = 1000;
		}

		public static int DefaultMaxLength { get; set; }

		public int MaxLength { get; set; }

		public NamingRule()
			: this(true, DefaultMaxLength) {}
		public NamingRule(bool isCaseSensitive)
			: this(isCaseSensitive, DefaultMaxLength) {}
		public NamingRule(bool isCaseSensitive, int length)
		{
			this.IsCaseSensitive = isCaseSensitive;
			this.MaxLength = length;
		}

		private string _Name;
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// The raw value is stored, then conformed, which keeps Name and ConformingName in
				// step; a null value goes to the contract check in SetNameSource.
				this._Name = value;
				this.SetNameSource(value);
			}
		}

		public string ConformingName { get; protected set; }

		protected string GlobalConformingName { get; set; }

		public bool IsCaseSensitive { get; set; }

		protected virtual string ConformName(string name)
		{
			if ( string.IsNullOrEmpty(name) ) return name;
			return name.Trim();
		}

		protected virtual string ConformName(ITextualContentIterator source)
		{
			if ( null == source ) return null;

			// Rewinding first means the whole text is read even if the iterator was partly
			// consumed before.
			source.Reset();
			return source.UpToEnd().Trim();
		}

		public void SetNameSource(string name)
		{
			Contract.RequiresNotNull(name, "name");
			this.ConformingName = this.ConformName(name);
			this.GlobalConformingName = null;
		}
		public void SetNameSource(ITextualContentIterator textIterator)
		{
			Contract.RequiresNotNull(textIterator, "textIterator");
			this.ConformingName = this.ConformName(textIterator);
			this.GlobalConformingName = null;
		}
		public bool IsSameName(string name)
		{
			return (0 == this.CompareNames(this.ConformingName, name));
		}

		protected int CompareNames(string conformingName, string targetName)
		{
			if ( this.IsCaseSensitive )
			{
				return string.Compare(conformingName, targetName, StringComparison.CurrentCulture);
			}
			else
			{
				return string.Compare(conformingName, targetName, StringComparison.CurrentCultureIgnoreCase);
			}
		}

		public bool IsNameWithSequencePattern(string name)
		{
			int sequence;
			return IsNameWithSequencePattern(name, out sequence);
		}
		/// <summary>
		/// Example with ConformingName "Code": for "Code (12)" the space is skipped, '(' is found
		/// at 5 and ')' at 8, and 12 is parsed; trailing whitespace is allowed, but any other
		/// character fails.
		/// </summary>
		public bool IsNameWithSequencePattern(string name, out int sequence)
		{
			sequence = 0;
			if ( string.IsNullOrEmpty(name) ) return false;

			StringComparison compareRule = this.IsCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
			if ( !name.StartsWith(this.ConformingName, compareRule) )
				return false;

			int startSequenceIndex = -1;
			int endSequenceIndex = -1;
			for ( int i = this.ConformingName.Length; i < name.Length; ++i )
			{
				char ch = name[i];
				if ( -1 == startSequenceIndex )
				{
					if ( !char.IsWhiteSpace(ch) )
					{
						if ( '(' != ch )
							return false;
						startSequenceIndex = i;
					}
				}
				else if ( -1 == endSequenceIndex )
				{
					if ( !char.IsDigit(ch) )
					{
						if ( ')' != ch )
							return false;
						endSequenceIndex = i;
					}
				}
				else
				{
					if ( !char.IsWhiteSpace(ch) )
					return false;
				}
			}

			// Since only whitespace is skipped before '(', this needs at least one whitespace
			// character between the name and '(', so "Code(2)" fails; a missing '(' (index -1)
			// fails here too.
			if ( startSequenceIndex < (this.ConformingName.Length + 1) ) return false;
			// This rejects an empty "()" and a missing ')'; TryParse then rejects digit runs too
			// large for int.
			if ( endSequenceIndex <= (startSequenceIndex + 1) ) return false;

			if ( !int.TryParse(name.Substring(startSequenceIndex + 1, endSequenceIndex - startSequenceIndex - 1), out sequence) )
				return false;

			return true;
		}

		#region IComparer implementation: IComparer<string>

		/// <summary>
		/// Sorting with this rule as the comparer uses the same culture and case setting as
		/// IsSameName.
		/// </summary>
		int IComparer<string>.Compare(string x, string y)
		{
			return this.CompareNames(x, y);
		}

		#endregion

		/// <summary>
		/// A null, empty or whitespace-only source trims down to an empty name and is therefore
		/// invalid.
		/// </summary>
		public virtual bool IsNameValid()
		{
			return false == string.IsNullOrEmpty(this.ConformingName);
		} // IsNameValid

		#region Static helpers

		/// <summary>
		/// Each part is trimmed, blank lines and carriage returns are removed, breaks and tabs
		/// become spaces, and whitespace runs collapse; the parts are then joined by one space
		/// until they run out or maxLength is reached, where -1 means no limit. Example, maxLength
		/// 5 with parts "ab" and " c  d\n": the result "ab c d" is cut to "ab c " and
		/// hasBeenAbbreviated is set.
		/// </summary>
		public static string StripFormattings(ITextualContentIterator textIterator, int maxLength, out bool hasBeenAbbreviated)
		{
			hasBeenAbbreviated = false;

			if ( null == textIterator ) return null;

			string result = string.Empty;
			textIterator.Reset();
			string curPart;
			do
			{
				curPart = textIterator.NextPart();
				if ( null != curPart )
				{
					curPart = curPart.Trim();
					curPart = Regex.Replace(curPart, @"^\s*$\n|\r".NlsNeutral(), string.Empty, RegexOptions.Multiline);
					curPart = Regex.Replace(curPart, @"[\n\r\t]".NlsNeutral(), " ".NlsNeutral(), RegexOptions.Multiline);
					curPart = Regex.Replace(curPart, @"\s+".NlsNeutral(), " ".NlsNeutral(), RegexOptions.Multiline);
					curPart = curPart.Trim();
					if ( string.Empty != curPart )
					{
						result = (string.Empty == result) ? curPart : string.Format("{0} {1}".NlsNeutral(), result, curPart);
					}
				}
			} while ( (null != curPart) && ((-1 == maxLength) || (result.Length < maxLength)) );

			if ( maxLength < 0 ) return result;

			hasBeenAbbreviated = (result.Length > maxLength);
			if ( hasBeenAbbreviated ) result = result.Substring(0, maxLength);
			return result;
		}
		/// <summary>
		/// Obsolete as an error, so any call to this overload fails to compile.
		/// </summary>
		[Obsolete("Use conforming name",true)]
		public static string StripFormattings(ITextualContentIterator textIterator, int maxLength)
		{
			bool hasBeenAbbreviated;
			return StripFormattings(textIterator, maxLength, out hasBeenAbbreviated);
		}

		#endregion
	} // NamingRule
} // RENVETIX.ATLASti.Model.BusinessModel
