using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Naming rule for the names of project entities (codes, memos, groups, quotations...): the
	/// name is trimmed, brought into the entity name format and cut to <see cref="NamingRule.MaxLength"/>.
	/// A name that is empty after that is invalid.
	/// </summary>
	public class EntityNamingRule : NamingRule
	{
		public EntityNamingRule()
		{
		}

		public EntityNamingRule(bool isCaseSensitive)
			: base(isCaseSensitive)
		{
		}

		public EntityNamingRule(bool isCaseSensitive, int length)
			: base(isCaseSensitive, length)
		{
		}

		/// <summary>
		/// True when the last name source was longer than <see cref="NamingRule.MaxLength"/> and
		/// <see cref="NamingRule.ConformingName"/> is therefore abbreviated.
		/// </summary>
		public bool IsTruncated { get; private set; }

		protected override string ConformName(string name)
		{
			IsTruncated = false;
			var conformedName = base.ConformName(name);
			if (string.IsNullOrEmpty(conformedName)) return conformedName;

			conformedName = EntityNameFormatter.ReplaceAndStripCharacters(conformedName);
			// A negative MaxLength means no limit, as with StripFormattings.
			if (MaxLength >= 0 && conformedName.Length > MaxLength)
			{
				IsTruncated = true;
				conformedName = conformedName.Substring(0, MaxLength).TrimEnd();
			}
			return conformedName;
		}

		/// <summary>
		/// The text of the source is read without formattings, line breaks becoming spaces, and then
		/// conformed like a plain name.
		/// </summary>
		protected override string ConformName(ITextualContentIterator source)
		{
			if (null == source) return null;

			var text = StripFormattings(source, MaxLength, out bool hasBeenAbbreviated);
			var conformedName = ConformName(text);
			IsTruncated |= hasBeenAbbreviated;
			return conformedName;
		}

		/// <summary>
		/// Validates <see cref="NamingRule.ConformingName"/>; an invalid name gives an
		/// <see cref="InvalidNameError"/>. Subclasses add their own checks (uniqueness...).
		/// </summary>
		public virtual IEnumerable<ValidationResult> ValidateName()
		{
			if (!IsNameValid())
				return new ValidationResult[] { new InvalidNameError() };

			return Array.Empty<ValidationResult>();
		}
	}
}
