/*
 * Builds memo titles from a set of title fragments and a scope classification, on top of the
 * MemoSource emit sequence. The fragments are sorted and joined, with one limit for the stored
 * MemoTitle and another for the title written into the document. Derived classes override
 * CreateTitlePattern to choose the wording.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Core.I18N;

namespace RENVETIX.ElsaTia.Common.Text.MemoGeneration
{
    public class EntityMemoSource : MemoSource
    {
        protected IEnumerable<string> TitleFragments;
        protected ScopeEntityClassification Classification; 
        protected int MemoTitleCount;
        protected int MemoContentTitleCount;
        public string MemoTitle = UiStrings.Global__Memo;

        public EntityMemoSource(ScopeEntityClassification classification, IEnumerable<string> titleFragments, int titleCount = 3, int memoContentTitleCount = 8, bool addTitle = true, bool addCreationDate = true)
            : base (addTitle, addCreationDate)
        { 
            Classification = classification; 
            TitleFragments = titleFragments;
            MemoTitleCount = titleCount;
            MemoContentTitleCount = memoContentTitleCount;
            // CreateTitle calls the virtual CreateTitlePattern, so a derived override runs here
            // before the derived constructor body and sees that class's own fields still unset.
            MemoTitle = CreateTitle(MemoTitleCount);
        }

        protected override void AddTitle(DocumentBuilder builder)
        {
            var boldStyle = new CharacterStyle(FontFamily.Default, FontSize.Default, FontStyle.Bold);
            builder.StartParagraph(ParagraphStyle.Default);
            builder.EmitTextRun(boldStyle, CreateTitle(MemoContentTitleCount));
        }

        /// <summary>
        /// Works on a sorted copy. With 5 fragments and a limit of 3, truncate is true and single
        /// is false, giving Format(pattern, 5, "a, b, c"); with exactly one fragment only the
        /// joined term is passed. An empty list is neither single nor truncated and is formatted
        /// with 0 and an empty term.
        /// </summary>
        private string CreateTitle(int itemsInTitleCount)
        {
            var sortedTitleFragments = TitleFragments.ToList();
            sortedTitleFragments.Sort();
            var pattern = CreateTitlePattern(sortedTitleFragments.Count > itemsInTitleCount, sortedTitleFragments.Count == 1);
            if (sortedTitleFragments.Count == 1)
            {
                return string.Format(pattern, CreateTitleTerm(sortedTitleFragments.Take(itemsInTitleCount)));
            }
            else
            {
                return string.Format(pattern, sortedTitleFragments.Count, CreateTitleTerm(sortedTitleFragments.Take(itemsInTitleCount)));                
            }
        }

        /// <summary>
        /// Joins the fragments with ", " and no trailing separator; empty input yields an empty
        /// string.
        /// </summary>
        private string CreateTitleTerm(IEnumerable<string> titleFragments)
        {
            var writer = new StringWriter();
            bool first = true;
            foreach (var fragment in titleFragments)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    writer.Write(", ".NlsNeutral());
                }
                writer.Write(fragment);
            }
            return writer.ToString();
        }

        protected virtual string CreateTitlePattern(bool truncate, bool single)
        {
            if (single)
            {
                return UiStrings.Global__Memo_for_item〳Colon〵_〳0〵;
            }
            else
            {
                if (truncate)
                {
                    return UiStrings.Global__Memo_for_〳0〵_items〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵;
                }
                else
                {
                    return UiStrings.Global__Memo_for_〳0〵_items〳Colon〵_〳1〵;
                }
            }
        }
    }
}
