/*
 * Repairs text locations of quotations that were recorded by app versions older than 9.0.19.
 * ExecuteOverride keeps only quotations that NeedsCheck accepts, groups them by document and
 * registers one work item per document. Each item loads that document's text once and recomputes
 * each location's natural range from its stored text range. Where the result differs from the
 * stored natural range, the text range, natural range and paragraph numbers are rebuilt from the
 * old natural range clamped into the document. Every location that is visited is stamped with the
 * current app version, so NeedsCheck rejects it on the next run.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.Migration;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
    using Range = RENVETIX.ElsaTia.Common.Range;
    using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

    internal class GenerateProjectBrokenAtextLocationsMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        /// <summary>
        /// Stored as an integer so it can be compared directly with TextLocation.AppVersion;
        /// locations at or above this value are treated as correct.
        /// </summary>
        private static readonly int MinimumCorrectVersion
            = new Version(9, 0, 19).ToInteger();

        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            // Grouping by Document lets each work item load a document's text only once for all of
            // its quotations.
            IGrouping<Document,Quotation>[] groups
                = parameters.Session
                    .CurrentLibrary
                    .Quotations
                    .Where(NeedsCheck)
                    .ToArray()
                    .GroupBy(q => q.Document)
                    .ToArray();

            for (int i = 0; i < groups.Length; i++)
            {
                IGrouping<Document,Quotation> group = groups[i];

                if (group.Key != null)
                {
                    UiString text = string.Format(UiStrings.GenerateProjectBrokenAtextLocationsMigrationPlanService__Fixing_Text_Locations〳Colon〵_〳0〵, group.Key.Name).UiString();
                    // The lambda captures this iteration's group, and group.ToArray() is only
                    // evaluated when the work item runs.
                    parameters.RegisterItem(100000, text, _ =>
                    {
                        FixTextLocationsForDocument(parameters.Session, group.Key, group.ToArray());
                    });
                }
            }
        }

        /// <summary>
        /// True only for a non-null quotation with a TextLocation older than MinimumCorrectVersion
        /// whose document has a medium with content of type ATextDocument; any other case returns
        /// false.
        /// </summary>
        private static bool NeedsCheck(Quotation? quotation)
        {
            if (quotation == null)
            {
                return false;
            }

            if (quotation.Location is not TextLocation textLocation)
            {
                return false;
            }

            if (textLocation.AppVersion >= MinimumCorrectVersion)
            {
                return false;
            }

            Medium? textMedium = quotation.Document?.Medium;
            if (textMedium == null)
            {
                return false;
            }

            if (!textMedium.HasContent || textMedium.MediaType != MediaContentType.ATextDocument)
            {
                return false;
            }

            return true;
        }

        private static void FixTextLocationsForDocument(
            ProjectSession session,
            Document? document,
            IReadOnlyList<Quotation> quotations)
        {
            // If the text cannot be loaded, the whole group is left untouched, including
            // AppVersion, so these quotations are selected again by the next plan.
            TextDocument? textDocument = session.GetTextDocument(document);
            if (textDocument == null)
            {
                return;
            }

            foreach (Quotation quotation in quotations)
            {
                if (quotation.Location is not TextLocation textLocation)
                {
                    continue;
                }

                Range oldRange = textLocation.NaturalRange;
                // calcRange stays Range.Empty when the stored text range is invalid or refers to
                // an unknown run, so it differs from any non-empty stored range.
                Range calcRange = Range.Empty;
                try
                {
                    TextRange textRange = textLocation.TextRangeOrInvalid;
                    if (textRange.IsValid)
                    {
                        calcRange = textDocument.NaturalRangeForTextRange(textRange);
                    }
                }
                catch (RENVETIX.ElsaTia.Common.Text.Exceptions.InvalidRunIdException)
                {
                    // Go ahead with the calculated range set to empty
                }

                // The replacement is built from the old natural range, not from calcRange. For
                // example, with NaturalLength 50, max is 49 and an old range 45..60 becomes
                // 45..49.
                if (calcRange != oldRange)
                {
                    int max = textDocument.NaturalLength - 1;
                    Range calcRangeClamped = Range.StartEnd(
                        oldRange.Start.Clamp(0, max), oldRange.End.Clamp(0, max));

                    // For an empty document max would be -1, so the clamped range is replaced by
                    // Range.Empty.
                    if (textDocument.NaturalLength == 0)
                    {
                        calcRangeClamped = Range.Empty;
                    }

                    // The text range is derived from the clamped natural range, and the paragraph
                    // numbers below are derived from that text range, so all three values come
                    // from the same source.
                    TextRange correctlyCalculatedNewTextRange = textDocument.TextRangeForNaturalRange(calcRangeClamped);

                    textLocation.AcceptConvertedTextRange(correctlyCalculatedNewTextRange);
                    textLocation.NaturalRange = calcRangeClamped;

                    Range calculatedParagraphRange
                        = textDocument.ParagraphNumberRangeForTextRange(correctlyCalculatedNewTextRange);
                    textLocation.StartParagraphNumber = calculatedParagraphRange.Start;
                    textLocation.EndParagraphNumber = calculatedParagraphRange.End;
                }

                // The version is stamped whether or not the range changed, which marks the
                // location as checked.
                textLocation.AppVersion = Location.CurrentAppVersion;
            }
        }
    }
}
