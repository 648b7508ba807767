/*
 * Enumerates the text of an AText medium as segments. The merit check accepts only media with
 * content of type ATextDocument. InternalExecute loads the text document and asks
 * TextDocumentLocationExpansionService for code-unit ranges matching the enumeration type and trim
 * option. It wraps each range in the nested TextSegment class. Select is lazy, so segments are
 * created only while the caller enumerates them. Each segment copies its substring when it is
 * created and maps ranges relative to that substring back to document locations.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.Services.Text;
    using System.Collections.Generic;
    using System.Linq;

    public class TextMediumTextEnumerationService
        : TextEnumerationService
    {
        public TextMediumTextEnumerationService(ProjectSession session)
            : base(session)
        { }

        protected override ServiceMerit InternalQueryMerit(TextEnumerationService.Parameters parameters)
        {
            if (parameters.Medium == null)
            {
                return ServiceMerit.Uncapable;
            }

            if (!parameters.Medium.HasContent)
            {
                return ServiceMerit.Uncapable;
            }

            if (parameters.Medium.MediaType != MediaContentType.ATextDocument)
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override IEnumerable<RENVETIX.ElsaTia.Model.Services.Text.TextSegment> InternalExecute(TextEnumerationService.Parameters parameters)
        {
            Document textDocument = Session.GetTextDocument(parameters.Medium);

            return TextDocumentLocationExpansionService
                .GetTextRanges(textDocument, parameters.EnumerationType, parameters.Trim)
                .Select(range => new TextSegment(textDocument, range));
        }

        /// <summary>
        /// Keeps the document and the segment's code-unit range so that positions inside the
        /// segment text can later be turned into document locations.
        /// </summary>
        private class TextSegment : RENVETIX.ElsaTia.Model.Services.Text.TextSegment
        {
            private readonly Document Document;
            private readonly Range CodeUnitRange;
            private readonly string _Text;

            public override string Text
            {
                get
                {
                    return this._Text;
                }
            }

            internal TextSegment(Document document, Range codeUnitRange)
            {
                Document = document;
                CodeUnitRange = codeUnitRange;
                // The substring is taken once, when the segment is constructed, so reading Text
                // does not access the document again.
                _Text = document.SubstringForCodeUnitRange(codeUnitRange);
            }

            /// <summary>
            /// The range is relative to the segment's text, so it is moved by the segment's start
            /// before it is mapped to a location in the document.
            /// </summary>
            public override ILocation GetLocationFromRange(Range codeUnitRange)
            {
                // For example, a segment starting at code unit 100 maps the range 5..8 (length 3)
                // to document range 105..108 before converting it to a text location.
                Range documentRange = Range.StartLength(CodeUnitRange.Start + codeUnitRange.Start, codeUnitRange.Length);
                return Document.TextLocationForTextRange(Document.TextRangeForCodeUnitRange(documentRange));
            }

            public override string NormalizeString(string value)
            {
                // FormC composes characters, so "e" followed by a combining acute accent becomes
                // the single character "é" before any comparison.
                return value.Normalize(System.Text.NormalizationForm.FormC);
            }
        }
    }
}
