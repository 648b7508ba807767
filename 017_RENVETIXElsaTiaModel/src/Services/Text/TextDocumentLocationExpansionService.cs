/*
 * Widens a text location in a document to the enclosing word, sentence, paragraph or chapter, or
 * to the whole document. InternalExecute maps the expansion type to an enumeration type and
 * converts the location to a code-unit range. It then walks the document's ranges of that type to
 * find where the widened span starts and ends, and returns a location over it. Exact returns the
 * location unchanged, and Document returns the full-document range. The static Execute overloads
 * build Parameters and run the service through the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.Services.Text
{
	public class TextDocumentLocationExpansionService : ServiceBase<
		TextDocumentLocationExpansionService.Parameters,
		ITextLocation>
	{
		public struct Parameters
		{
			public ITextLocation      Location;
			public Document           TextDocument;
			public ExpansionType      ExpansionType;
		}

		//--- CheckParameters ---
		protected override void CheckParameters (Parameters parameters)
		{
			Contract.RequiresNotNull (parameters, nameof (parameters));

			Contract.RequiresNotNull (parameters.TextDocument, nameof (parameters.TextDocument));
			Contract.RequiresNotNull (parameters.Location, nameof (parameters.Location));
		}

		//--- InternalQueryMerit ---
		protected override ServiceMerit InternalQueryMerit (Parameters parameters)
		{
			return ServiceMerit.Normal;
		}

		//--- InternalExecute ---
		protected override ITextLocation InternalExecute (Parameters parameters)
		{
			// A null result means no expansion is requested.
			System.Nullable<TextEnumerationType> textEnumerationType = GetTextEnumerationType (parameters.ExpansionType);
			
			if (!textEnumerationType.HasValue)
			{
				return parameters.Location;
			}

			if (textEnumerationType.Value == TextEnumerationType.Document)
			{
				return RENVETIX.ElsaTia.Model.QuotationLocation.Extensions.TextLocationCodeUnitRange (parameters.TextDocument,
					Range.StartLength (0, parameters.TextDocument.CodeUnitLength));
			}
			
			var result = parameters.Location;
			var range = RENVETIX.ElsaTia.Model.QuotationLocation.Extensions.CodeUnitRangeForTextLocation
				(parameters.TextDocument, parameters.Location);
			int start = range.Start;
			int end   = range.End;
			
			// A non-empty range whose end lies before its start is returned without expansion.
			if ((range.Length != 0) && (end < start))
			{
				return parameters.Location;
			}

			// Raises end to start when it falls below it: start 10 with end 7 gives end 10.
			end = (end - start).AtLeast (0) + start;
			
			// Caps end at the last code-unit index; in a 100-unit document end is at most 99.
			end = (end).AtMost (parameters.TextDocument.CodeUnitLength - 1);
			int newStart = 0;
			
			// Ranges are taken in order. newStart keeps the last range start at or before start,
			// and the loop stops at the first range whose end reaches end. With sentences 0–20 and
			// 21–50, a selection 25–30 becomes 21–50. If no range starts at or before start,
			// newStart stays 0. If no range reaches end, end keeps its capped value.
			foreach (Range resultRange in GetTextRanges (
					parameters.TextDocument,
					textEnumerationType.Value,
					true))
			{
				if (resultRange.Start <= start)
				{
					newStart = resultRange.Start;
				}
				if (end <= resultRange.End)
				{
					end = resultRange.End;
					break;
				}
			}

			// A location that maps to start and end of -1 is returned unchanged; the loop has
			// already run by this point.
			if (start == -1 && range.End == -1)
			{
				return parameters.Location;
			}

			// Math.Min keeps start when no range start was found below it and start is negative;
			// otherwise it takes the range start.
			start = Math.Min (start, newStart);
			
			result = RENVETIX.ElsaTia.Model.QuotationLocation.Extensions.TextLocationCodeUnitRange
				(parameters.TextDocument, RangeExtensions.RangeTo (start,end));
			return result;

		}


		//--- Execute ---
		public static ServiceResult<TextDocumentLocationExpansionService, 
			ITextLocation> 
			Execute (
			Core.Session session, 
			Document textDocument,
			ITextLocation location, 
			ExpansionType expansionType)
		{
			Contract.RequiresNotNull (session, nameof (session));

			Contract.RequiresNotNull (textDocument, nameof (textDocument));

			Contract.RequiresNotNull (location, nameof (location));

			var parameters = new Parameters
			{
				TextDocument = textDocument,
				Location = location,
				ExpansionType = expansionType,
			};

			return Execute (session, parameters);
		}

		//--- Execute ---
		public static ServiceResult<TextDocumentLocationExpansionService,
				ITextLocation>
			Execute (Core.Session session, Parameters parameters)
		{
			Contract.RequiresNotNull (session, nameof (session));

			return session.ExecuteService<TextDocumentLocationExpansionService, Parameters,
				ITextLocation> (parameters);
		}

		
		/// <summary>
		/// Words and sentences come from the ICU splitter and chapters from TextSplitter, each
		/// honouring trim. Paragraphs use the document's own paragraph ranges and ignore trim.
		/// Document, and any type not listed, gives one whole-document range.
		/// </summary>
		public static IEnumerable<Range> GetTextRanges (Document document,
			TextEnumerationType enumerationType, bool trim)
		{
			switch(enumerationType)
			{
				case TextEnumerationType.Word:
					return TextEnumerationService.GetTextRangesUsingICU (document.Text,
						trim, 
						enumerationType);
				case TextEnumerationType.Sentence:
					return TextEnumerationService.GetTextRangesUsingICU (document.Text,
						trim,
						enumerationType);
				case TextEnumerationType.Paragraph:
					return document.Paragraphs.Select (p => p.CodeUnitRange);
				case TextEnumerationType.Chapter:
					return TextSplitter.GetChapters (document.Text, trim) ;	
				case TextEnumerationType.Document:
					return new Range[] { Range.StartLength (0, document.CodeUnitLength) };
			}
			return new Range[] { Range.StartLength (0, document.CodeUnitLength) };
		}

		/// <summary>
		/// Exact and any value not listed map to null, which InternalExecute treats as no
		/// expansion.
		/// </summary>
		private static System.Nullable<TextEnumerationType> GetTextEnumerationType (
			ExpansionType expansionType)
		{
			switch (expansionType)
			{
				case ExpansionType.Word:
					return TextEnumerationType.Word;
				case ExpansionType.Sentence:
					return TextEnumerationType.Sentence;
				case ExpansionType.Paragraph:
					return TextEnumerationType.Paragraph;
				case ExpansionType.Chapter:
					return TextEnumerationType.Chapter;
				case ExpansionType.Document:
					return TextEnumerationType.Document;
				case ExpansionType.Exact:
				default:
					return null;
			}
		}
	}
}
