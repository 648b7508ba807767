/*
 * Holds the text of a document, or only the part covered by a text location, and hands it out as
 * one piece. NextPart and UpToEnd return the whole stored text on the first call and null after
 * that, until Reset loads it again. Both public constructors load the text at once through Reset.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
	public class TextContentIterator : ITextualContentIterator
	{
		readonly Document Document;
		private Range? LimitingRange;
		private ITextLocation LimitingLocation;
		private string Text;
		private bool NormalizeText = false;

		private TextContentIterator(bool normalizeText)
		{
			NormalizeText = normalizeText;
		}

		public TextContentIterator(Document document, bool normalizeText = false)
			: this(normalizeText)
		{
			Document = document;
			Reset();
		}

		public TextContentIterator(Document document, ITextLocation limitingLocation, bool normalizeText = false)
			: this(normalizeText)
		{
			Document = document;
			LimitingLocation = limitingLocation;
			Reset(limitingLocation);
		}

		public void Reset()
		{
			if (LimitingLocation is null)
			{
				LimitingRange = null;
				Text = GetText(Document.Text);
			}
			else
				Reset(LimitingLocation);
		}

		/// <summary>
		/// Returns false and leaves the iterator unchanged when the location is not a text
		/// location. Otherwise that location becomes the new limit, so a later parameterless Reset
		/// loads the same part again.
		/// </summary>
		public bool Reset(ILocation restrictingLocation)
		{
			var textLocation = restrictingLocation as ITextLocation;
			if (textLocation is null)
				return false;

			LimitingLocation = textLocation;
			var range = textLocation.NaturalRange;
			LimitingRange = range;
			Text = GetText(Document.SubstringForNaturalRange(range));

			return true;
		}

		public string NextPart()
		{
			var result = Text;
			// Clearing the text makes every later call return null, which marks the end until a
			// Reset.
			Text = null;
			return result;
		}

		public string UpToEnd()
		{
			return NextPart();
		}

		string GetText(string incommingText)
		{
			// Null or empty text, and any text when normalization is off, is returned unchanged.
			if (!NormalizeText || string.IsNullOrEmpty(incommingText))
				return incommingText;

			// Turns the Unicode paragraph separator into a plain newline, so callers only see '\n'
			// line breaks.
			return incommingText.Replace('\u2029', '\n');
		}
	}
}
