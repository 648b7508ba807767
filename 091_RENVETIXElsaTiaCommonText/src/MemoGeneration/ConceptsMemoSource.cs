/*
 * Renders a memo whose body is a three-column table of concepts, with one row per concept giving
 * its name, phrase count and quoted phrase list, under a bold header row. It fits into the
 * EntityMemoSource flow: the base classes write the title and creation date. This class overrides
 * AddContent to write the table and CreateTitlePattern to pick the title wording by
 * classification. The concepts are only enumerated when the memo is emitted, not at construction.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Core.I18N;

namespace RENVETIX.ElsaTia.Common.Text.MemoGeneration
{
    public class ConceptsMemoSource : EntityMemoSource
    {
        /// <summary>
        /// Stored as passed in; AddContent enumerates it afresh on each Emit, so a lazily computed
        /// sequence is evaluated again every time.
        /// </summary>
        private readonly IEnumerable<Concept> Concepts;

        public ConceptsMemoSource(ScopeEntityClassification classification, IEnumerable<Concept> concepts,
            IEnumerable<string> titleFragments)
            : base(classification, titleFragments)
        {
            this.Concepts = concepts;
        }

        protected override void AddContent(DocumentBuilder builder)
        {
            var boldStyle = new CharacterStyle(FontFamily.Default, FontSize.Default, FontStyle.Bold);

            // Widths are 60, 30 and 150 mm, 240 mm in total; keep these three definitions in step
            // with the three cells started in every row.
            var conceptColumn = new TableColumnDefinition(Twip.FromMillimeters(60));
            var countColumn = new TableColumnDefinition(Twip.FromMillimeters(30));
            var phrasesColumn = new TableColumnDefinition(Twip.FromMillimeters(150));

            builder.StartTable(TableStyle.Default, conceptColumn, countColumn, phrasesColumn);
            // The header row uses localized labels in bold, while the data rows below use the
            // default character style.
            builder.StartTableRow();
            builder.StartTableCell(TableCellStyle.DefaultNoBorder, 1, 1);
            builder.EmitTextRun(boldStyle, UiStrings.Global__Concept);
            builder.StartTableCell(TableCellStyle.DefaultNoBorder, 1, 1);
            builder.EmitTextRun(boldStyle, UiStrings.Global__Count);
            builder.StartTableCell(TableCellStyle.DefaultNoBorder, 1, 1);
            builder.EmitTextRun(boldStyle, UiStrings.Global__Noun_Phrases);
            // Cells follow the column order of name, count and phrases; an empty sequence leaves a
            // table holding only the header row.
            foreach (var concept in Concepts)
            {
                builder.StartTableRow();
                builder.StartTableCell(TableCellStyle.DefaultNoBorder, 1, 1);
                builder.EmitTextRun(CharacterStyle.Default, concept.Name);
                builder.StartTableCell(TableCellStyle.DefaultNoBorder, 1, 1);
                builder.EmitTextRun(CharacterStyle.Default, concept.PhraseCount.ToString());
                builder.StartTableCell(TableCellStyle.DefaultNoBorder, 1, 1);
                builder.EmitTextRun(CharacterStyle.Default, concept.PhrasesTerm);
            }
            builder.EndTable();
        }

        /// <summary>
        /// Picks the format string used by CreateTitle, which formats single patterns with the
        /// joined fragment text alone and all others with the fragment count followed by that text.
        /// That is why the single and multi-item variants must differ in their placeholders.
        /// </summary>
        protected override string CreateTitlePattern(bool truncate, bool single)
        {
            // Fallback for any classification that has no case below.
            var pattern = UiStrings.Global__Context_Memo_for_item〳Colon〵_〳0〵;
            switch (Classification)
            {
                case ScopeEntityClassification.Document:
                    {
                        // Every case makes the same three-way choice: single wins over truncate,
                        // then truncate when there are more fragments than the title limit, else
                        // the full list.
                        if (single)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_document〳Colon〵_〳0〵;
                        }
                        else if (truncate)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_documents〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵;
                        }
                        else
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_documents〳Colon〵_〳1〵;
                        }
                        break;
                    }
                case ScopeEntityClassification.DocumentGroup:
                    {
                        if (single)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_document_group〳Colon〵_〳0〵;
                        }
                        else if (truncate)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_document_groups〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵;
                        }
                        else
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_document_groups〳Colon〵_〳1〵;
                        }
                        break;
                    }
                case ScopeEntityClassification.Tag:
                    {
                        if (single)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_code〳Colon〵_〳0〵;
                        }
                        else if (truncate)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_codes〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵;
                        }
                        else
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_codes〳Colon〵_〳1〵;
                        }
                        break;
                    }
                case ScopeEntityClassification.TagGroup:
                    {
                        if (single)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_code_group〳Colon〵_〳0〵;
                        }
                        else if (truncate)
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_code_groups〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵;
                        }
                        else
                        {
                            pattern = UiStrings.Global__Context_Memo_for_〳0〵_code_groups〳Colon〵_〳1〵;
                        }
                        break;
                    }
            }
            return pattern;
        }
    }
}
