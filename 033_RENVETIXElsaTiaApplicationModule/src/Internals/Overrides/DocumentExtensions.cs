/*
 * Extension methods on Document for selection queries, paragraph enumeration, and deleting or
 * inserting RTF. The "Smart" variants read the cached selection and paragraph flag from an
 * ISmartDocument, and otherwise compute them with GetSingleSelection and SpansMultipleParagraphs.
 * GetSingleSelection merges all selection ranges into one covering range. The insert path deletes
 * the target range, optionally splits the paragraph, rewrites highlight codes in the RTF, and then
 * inserts it at the range start.
 */
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    using Paragraph = DevExpress.XtraRichEdit.API.Native.Paragraph;
    public static class DocumentExtensions
    {
        public static DocumentRange SingleSelectionSmart(this Document document)
        {
            if (document is ISmartDocument smartDocument)
            {
                return smartDocument.SingleSelection;
            }
            return document.GetSingleSelection();
        }

        /// <summary>
        /// Always recomputes from the live selections and pushes the result into the smart cache,
        /// so callers get a fresh range even on a smart document.
        /// </summary>
        public static DocumentRange UpdateSingleSelectionSmart(this Document document)
        {
            var newSingleSelection = document.GetSingleSelection();
            if (document is ISmartDocument smartDocument)
            {
                smartDocument.SingleSelection = newSingleSelection;
            }
            return newSingleSelection;
        }

        public static bool SelectionSpansMultipleParagraphsSmart(this Document document)
        {
            if (document is ISmartDocument smartDocument)
            {
                return smartDocument.SelectionSpansMultipleParagraphs;
            }
            return SpansMultipleParagraphs(document, document.SingleSelectionSmart());
        }

        /// <summary>
        /// A null document yields an empty list. Paragraphs in table cells whose vertical merging
        /// is Continue are skipped. For example, with three paragraphs where the second sits in a
        /// continued merged cell, two ranges are returned.
        /// </summary>
        public static IReadOnlyList<DocumentRange> GetParagraphRanges(this Document document)
        {
            if (document == null)
            {
                return Array.Empty<DocumentRange>();
            }
            var result = new List<DocumentRange>(document.Paragraphs.Count);
            foreach(NativeParagraph p in document.Paragraphs)
            {
                var cell = p.InnerParagraph.GetCell();
                // Paragraphs with no cell are always kept.
                if(cell == null || cell.VerticalMerging != MergingState.Continue)
                {
                    var range = ((Paragraph)p).Range;
                    result.Add(range);
                }
            }
            return result;
        }

        #region Selection related extensions

        public static DocumentRange GetSingleSelection(this Document document)
        {
            var selections = document.Selections;
            if (selections == null || selections.Count == 0)
            {
                return null;
            }

            // One selection is returned unchanged, skipping the merge below.
            if (selections.Count == 1 && document.Selection != null)
            {
                return document.Selection;
            }

            // Sentinels that the first range always replaces. For example, ranges 10..5 (reversed)
            // and 20..25 normalise to 5..10 and 20..25 and merge into start 5, length 20, which
            // also covers the gap between them.
            var start = int.MaxValue;
            var end = int.MinValue;

            foreach (var range in selections)
            {
                var rangeStart = range.Start.ToInt();
                var rangeEnd = range.End.ToInt();
                // Reversed ranges are swapped so the minimum and maximum work on ordered bounds.
                if (rangeStart > rangeEnd)
                {
                    var t = rangeStart;
                    rangeStart = rangeEnd;
                    rangeEnd = t;
                }

                start = Math.Min(start, rangeStart);
                end = Math.Max(end, rangeEnd);
            }

            if (start != int.MaxValue && end != int.MinValue)
            {
                var length = end - start;
                return document.CreateRange(start, length);
            }
            return null;
        }

        public static bool HasSelection(this Document document)
        {
            var selections = document.Selections;
            return selections != null && selections.Count > 0;
        }

        /// <summary>
        /// A null, empty or one-character range returns false without querying paragraphs.
        /// Otherwise the result is true when the range touches more than one paragraph.
        /// </summary>
        public static bool SpansMultipleParagraphs(this Document document, DocumentRange range)
        {
            var result = false;
            if (range is { Length: > 1 })
            {
                var paragraphsWithinSelection = document.Paragraphs.Get(range);
                result = paragraphsWithinSelection is { Count: > 1 };
            }
            return result;
        }

        #endregion Selection related extensions

        #region Cut and paste extensions

        /// <summary>
        /// Null is ignored, so callers can pass a possibly missing range directly.
        /// </summary>
        public static void DeleteRange(this Document document, DocumentRange rangeToBeDeleted)
        {
            if (rangeToBeDeleted == null)
            {
                return;
            }

            document.Delete(rangeToBeDeleted);
        }

        /// <summary>
        /// Nothing is deleted when there is no selection or it has zero length.
        /// </summary>
        public static void DeleteSelection(this Document document)
        {
            var rangeToBeDeleted = document.SingleSelectionSmart();
            if (rangeToBeDeleted != null && rangeToBeDeleted.Length > 0)
            {
                document.DeleteRange(rangeToBeDeleted);
            }
        }

        /// <summary>
        /// With no selection, nothing is inserted, because the range overload returns on null.
        /// </summary>
        public static void ReplaceSelectionByNativeRtfText(this Document document, string rtfText)
        {
            document.InsertNativeRtfText(document.SingleSelectionSmart(), rtfText);
        }

        public static void InsertNativeRtfText(this Document document, DocumentRange rangeToBeReplaced, string rtfText)
        {
            if (rangeToBeReplaced == null)
            {
                return;
            }

            // The content is deleted first and then insertion happens at the range start, which
            // replaces the selection.
            if (rangeToBeReplaced.Length > 0)
            {
                document.DeleteRange(rangeToBeReplaced);
            }

            InsertNativeRtfText(document, rangeToBeReplaced.Start, rtfText);
        }

        /// <summary>
        /// With insertAtStartOfParagraph true, a paragraph is inserted at the position when it is
        /// not already a paragraph start, so the RTF does not land mid-paragraph. The rewrite below
        /// runs in either case.
        /// </summary>
        public static void InsertNativeRtfText(this Document document,
            DocumentPosition insertPosition,
            string rtfText,
            bool insertAtStartOfParagraph = true)
        {
            if (insertAtStartOfParagraph)
            {
                var currentParagraph = document.Paragraphs.Get(insertPosition);
                if (currentParagraph.Range.Start != insertPosition)
                {
                    document.Paragraphs.Insert(insertPosition);
                }
            }

            // this mitigates a bug in RichEdit (V 23.2.3): RichEdit ignores highlighting on constantly highlighted runs, and
            // removes the overall highlighting if the last run contains highlighting
            rtfText = Regex.Replace(rtfText, "\\\\chcbpat(?<digit>\\d+)", "\\highlight$1\\chcbpat$1");

            // After the rewrite, each \chcbpatN is preceded by \highlightN, so \chcbpat3 becomes
            // \highlight3\chcbpat3. KeepSourceFormatting keeps the formatting carried by the RTF
            // itself.
            document.InsertRtfText(insertPosition, rtfText, InsertOptions.KeepSourceFormatting);
        }

        #endregion
    }
}
