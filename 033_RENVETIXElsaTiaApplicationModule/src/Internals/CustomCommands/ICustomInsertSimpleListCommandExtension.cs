/*
 * Extension methods shared by the list commands. They read the current selection, test how its
 * paragraphs relate to a ListStyleModel, and pick the numbering list to use when a list is
 * inserted. The tests use the public document API. CustomGetListIndex works on the internal
 * DocumentModel through AtlasNumberingListIndexCalculator. Each test returns true when there is no
 * document or no single selection range.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using System.Collections.Generic;
using System.Linq;
using ParagraphCollection = DevExpress.XtraRichEdit.API.Native.ReadOnlyParagraphCollection;
using Paragraph = DevExpress.XtraRichEdit.API.Native.Paragraph;
using AbstractNumberingList = DevExpress.XtraRichEdit.API.Native.AbstractNumberingList;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal static class ICustomInsertSimpleListCommandExtension
    {
        /// <summary>
        /// Returns false as soon as any selected paragraph is in a list, and true otherwise.
        /// </summary>
        public static bool NoParagraphHasAListStyle(this NumberingListCommandBase numberingListCommandBase)
        {
            var document = numberingListCommandBase.Control?.Document;
            var documentRange = document?.SingleSelectionSmart();

            if (documentRange == null)
                return true;

            foreach (Paragraph paragraph in document.Paragraphs.Get(documentRange))
            {
                var isInList = paragraph.IsInList;

                if (isInList)
                    return false;
            }

            return true;
        }

        public static bool AllParagraphsHaveMyListStyle(this ICustomInsertSimpleListCommand customInsertListCommand)
        {
            // The cast succeeds for commands derived from NumberingListCommandBase, such as the
            // custom insert commands. For any other implementation, document is null and the
            // method returns true.
            var document = (customInsertListCommand as NumberingListCommandBase)?.Control?.Document;
            var documentRange = document?.SingleSelectionSmart();

            if (documentRange == null)
                return true;

            foreach (Paragraph paragraph in document.Paragraphs.Get(documentRange))
            {
                if (!paragraph.IsInList)
                    return false;

                // Both the abstract list and the paragraph's level must match. A paragraph at
                // another level of a matching list can therefore fail.
                var level = paragraph.ListLevel;
                var numberingList = document.NumberingLists[paragraph.ListIndex];
                if (!customInsertListCommand.DescribesMyListStyle(numberingList.AbstractNumberingList, level))
                    return false;
            }

            return true;
        }

        public static bool DescribesMyListStyle(this ICustomInsertSimpleListCommand customInsertListCommand, AbstractNumberingList abstractNumberingList, int listLevel)
        {
            return customInsertListCommand.ListStyleModel.ListStyle
                .DescribesListStyle(abstractNumberingList, listLevel);
        }

        /// <summary>
        /// This is looser than AllParagraphsHaveMyListStyle. No level is compared, only the kind of
        /// list behind each paragraph. A paragraph outside any list still fails.
        /// </summary>
        public static bool AllParagraphsHaveMyKindOfListStyle(this ICustomInsertSimpleListCommand customInsertListCommand)
        {
            var document = (customInsertListCommand as NumberingListCommandBase)?.Control?.Document;
            var documentRange = document?.SingleSelectionSmart();

            if (documentRange == null)
                return true;

            foreach (Paragraph paragraph in document.Paragraphs.Get(documentRange))
            {
                if (!paragraph.IsInList)
                    return false;

                var numberingList = document.NumberingLists[paragraph.ListIndex];
                if (!customInsertListCommand.DescribesMyKindOfListStyle(numberingList.AbstractNumberingList))
                    return false;
            }

            return true;
        }


        public static bool DescribesMyKindOfListStyle(this ICustomInsertSimpleListCommand customInsertListCommand, AbstractNumberingList abstractNumberingList)
        {
            return customInsertListCommand.ListStyleModel.ListStyle
                .DescribesSameKindOfListStyle(abstractNumberingList);
        }



        /// <summary>
        /// The first interval's start and the last interval's end bound the span, so the intervals
        /// are taken as ordered. An empty list throws from First.
        /// </summary>
        public static NumberingListIndex CustomGetListIndex(this ICustomInsertSimpleListCommand insertSimpleListCommand, List<ParagraphInterval> paragraphIntervals)
        {
            var startParagraphIndex = paragraphIntervals.First().Start;
            var endParagraphIndex = paragraphIntervals.Last().End;
            NumberingListIndexCalculator calculator = new AtlasNumberingListIndexCalculator(insertSimpleListCommand.DocumentModel,
                insertSimpleListCommand.ListStyleModel.ListStyle);
            var listIndex = calculator.GetListIndex(startParagraphIndex, endParagraphIndex);

            // An index at or above MinValue means an existing list was found. Its continue and
            // nesting settings are copied onto the command before the list is applied.
            if (listIndex >= NumberingListIndex.MinValue)
            {
                insertSimpleListCommand.ContinueList = calculator.ContinueList;
                insertSimpleListCommand.NestingLevel = calculator.NestingLevel;
            }
            else
            {
                // Otherwise a new list is built from the command's template abstract list, and
                // ContinueList and NestingLevel are left unchanged.
                listIndex = calculator.CreateNewList(insertSimpleListCommand.GetAbstractNumberingList());
            }

            return listIndex;
        }
    }
}
