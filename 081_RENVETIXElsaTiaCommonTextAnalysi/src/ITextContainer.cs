/*
 * Describes a document-bound text container; CorpusId joins the document GUID as 32 hex digits
 * without hyphens, a colon, and AbsoluteRange.
 */
using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public interface ITextContainer : IText
	{
		Guid DocumentGuid { get; }
		CultureInfo CultureInfo { get; set; }
		ITextContainer ParentContainer { get; }
		public string CorpusId => DocumentGuid.ToString("N") + ":" + AbsoluteRange;
	}
}
