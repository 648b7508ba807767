namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.Migration;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
    using Range = RENVETIX.ElsaTia.Common.Range;
    using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

    /// <summary>
    /// Plans the update of quotation text locations that are still stored in the legacy HTML form
    /// while their document already holds text content.
    /// </summary>
    internal class GenerateProjectTextLocationsMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            // Quotations are grouped by document, so each document's text is loaded once for all
            // its quotations.
            IGrouping<Document, Quotation>[] groups
                = parameters.Session
                    .CurrentLibrary
                    .Quotations
                    .Where(quotation => quotation?.Location is TextLocation textLocation
                                        && NeedsUpdate(quotation.Document, textLocation))
                    .ToArray()
                    .GroupBy(quotation => quotation.Document)
                    .ToArray();

            foreach (IGrouping<Document, Quotation> group in groups)
            {
                UiString info = string.Format(UiStrings.GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations〳Colon〵_〳0〵, group.Key.Name).UiString();
                // The order key 1100 places this after the document conversions (1000) and the
                // text fixups (1050), and before the location repair (100000).
                parameters.RegisterItem(1100, info, _ =>
                {
                    UpdateTextLocations(parameters.Session, group.Key, group.Select(quotation => (TextLocation)quotation.Location).ToArray());
                });
            }
        }

        /// <summary>
        /// A location needs the update when it is not yet in the text form and its document holds
        /// text content; legacy HTML documents get their locations converted with the document.
        /// </summary>
        internal static bool NeedsUpdate(Document? document, TextLocation? textLocation)
        {
            if (document == null || textLocation == null)
            {
                return false;
            }

            if (textLocation.DescribesAText3Location)
            {
                return false;
            }

            Medium? textMedium = document.Medium;
            if (textMedium == null)
            {
                return false;
            }

            return textMedium.HasContent && textMedium.MediaType == MediaContentType.ATextDocument;
        }

        /// <summary>
        /// Converts the given locations on the document's text; nothing happens when the document
        /// has no text.
        /// </summary>
        internal static void UpdateTextLocations(
            ProjectSession session,
            Document document,
            IReadOnlyList<TextLocation> textLocations)
        {
            TextDocument? textDocument = session.GetTextDocument(document);
            if (textDocument == null)
            {
                return;
            }

            foreach (TextLocation textLocation in textLocations)
            {
                ConvertLocation(textDocument, textLocation);
            }
        }

        /// <summary>
        /// Converts a legacy location to the text form on the given text: the HTML range is mapped
        /// to a text range; where it cannot be mapped, the stored natural range, clamped to the
        /// text, gives the text range. Natural range and paragraph numbers follow the new range.
        /// </summary>
        internal static void ConvertLocation(TextDocument textDocument, TextLocation textLocation)
        {
            // Locations already in the text form are left untouched.
            if (textLocation.DescribesAText3Location)
            {
                return;
            }

            HtmlRange? htmlRange = textLocation.GetHtmlRange();
            TextRange? textRange = null;
            if (htmlRange != null)
            {
                textRange = textDocument.TextRangeForHtmlRange(htmlRange.Value);
            }

            Range naturalRange;
            if (textRange == null)
            {
                int max = textDocument.NaturalLength;
                naturalRange = Range.StartEnd(
                    textLocation.NaturalRange.Start.Clamp(0, max),
                    textLocation.NaturalRange.End.Clamp(0, max));
                textRange = textDocument.TextRangeForNaturalRange(naturalRange);
            }
            else
            {
                naturalRange = textDocument.NaturalRangeForTextRange(textRange.Value);
            }

            textLocation.AcceptConvertedTextRange(textRange.Value);
            textLocation.NaturalRange = naturalRange;

            Range paragraphRange = textDocument.ParagraphNumberRangeForTextRange(textRange.Value);
            textLocation.StartParagraphNumber = paragraphRange.Start;
            textLocation.EndParagraphNumber = paragraphRange.End;
        }
    }
}
