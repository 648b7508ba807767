/*
 * Builds the WPF summaries shown by the retrieval tool: a StackPanel listing what was searched
 * for, and a TextBlock sentence about the search or its hit count. Each constructor of
 * SearchDescriptionBuilder stores one kind of payload (phrase rows, a regex term, entity types or
 * sentiments) together with the context type and hit count. BuildSearchDescription and
 * BuildContentDescription then switch on TargetType to the builder that reads that payload. Panel
 * builders collect LineDefinition rows made of TextBlockDefinition pieces, and
 * LineDefinition.AddTo turns each row into one TextBlock of Runs stacked in the panel.
 * TextMatchSegment separately turns a piece of preview text into a Run, highlighted when it is a
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Globalization;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// A utility class showing a summary of the user idea.
    /// The built subtitle is shown at the end of the first step of the retrieval tool.
    /// </summary>
    internal class SearchDescriptionBuilder
    {
        /// <summary>
        /// Hit count placed into the result sentences; every constructor overwrites this zero
        /// default.
        /// </summary>
        private int NumberOfHits = 0;
        /// <summary>
        /// Selects which builder methods run; the TextSearch default is overwritten by every
        /// constructor.
        /// </summary>
        private readonly SearchDescriptionTargetType TargetType = SearchDescriptionTargetType.TextSearch;
        /// <summary>
        /// Phrase rows, set only by the phrase-list constructor; GetLines reads Count and indexes
        /// it, so it must be non-null whenever a text-search target type is used.
        /// </summary>
        private readonly List<PhraseSearchListItem> Items;
        /// <summary>
        /// Each payload field here is set by exactly one constructor and stays null otherwise, so a
        /// builder that reads one must be paired with the TargetType whose constructor supplied it.
        /// </summary>
        private readonly string RegExTerm = null;
        private readonly List<string> SelectedEntityTypes = null;
        private readonly List<SentimentCategoryType> SelectedSentiments = null;
        private readonly RetrievalContextType ContextType;
        /// <summary>
        /// Whether inflected forms are searched; only the phrase-list constructor sets it, so the
        /// other constructors leave it false.
        /// </summary>
        private readonly bool UsesLemata;

        /// <summary>
        /// Constructor for phrase searches; items become the rows of the term panel, and usesLemata
        /// chooses between the plain and inflected-form sentences.
        /// </summary>
        public SearchDescriptionBuilder(SearchDescriptionTargetType type, List<PhraseSearchListItem> items, RetrievalContextType context, bool usesLemata, int hits)
        {
            NumberOfHits = hits;
            TargetType = type;
            Items = items;
            ContextType = context;
            UsesLemata = usesLemata;
        }

        /// <summary>
        /// Constructor for regex searches; the term is shown unquoted as a single row.
        /// </summary>
        public SearchDescriptionBuilder(SearchDescriptionTargetType type, string regexTerm, RetrievalContextType context, int hits)
        {
            NumberOfHits = hits;
            TargetType = type;
            RegExTerm = regexTerm;
            ContextType = context;
        }

        /// <summary>
        /// Constructor for entity searches; each entry in the list becomes its own quoted row.
        /// </summary>
        public SearchDescriptionBuilder(SearchDescriptionTargetType type, List<string> selectedEntityType, RetrievalContextType context, int hits)
        {
            NumberOfHits = hits;
            TargetType = type;
            SelectedEntityTypes = selectedEntityType;
            ContextType = context;
        }

        /// <summary>
        /// Constructor for sentiment searches; each category becomes a quoted localized label row.
        /// </summary>
        public SearchDescriptionBuilder(SearchDescriptionTargetType type, List<SentimentCategoryType> selectedSentiments, RetrievalContextType context, int hits)
        {
            NumberOfHits = hits;
            TargetType = type;
            SelectedSentiments = selectedSentiments;
            ContextType = context;
        }

        /// <summary>
        /// Creates the tool search summary which is presented on step 1.
        /// </summary>
        /// <returns>The panel with the search term summary.</returns>
        public StackPanel BuildSearchDescription()
        {
            // Fallback when TargetType matches no case: an empty panel is returned rather than
            // null.
            StackPanel summaryPanel = new StackPanel();

            switch(TargetType)
            {
                // Both text-search target types share one term panel; only BuildContentDescription
                // tells them apart.
                case SearchDescriptionTargetType.TextSearch:
                    summaryPanel = BuildTextSearchTerm();
                    break;
                case SearchDescriptionTargetType.TextSearchResult:
                    summaryPanel = BuildTextSearchTerm();
                    break;
                case SearchDescriptionTargetType.ExpertSearchResult:
                    summaryPanel = BuildExpertSearchResultTerm();
                    break;
                case SearchDescriptionTargetType.NamedEntityResult:
                    summaryPanel = BuildEntityRecognitionResultTerm();
                    break;
                case SearchDescriptionTargetType.SentimentResult:
                    summaryPanel = BuildSentimenAnalysisResultTerm();
                    break;
            }

            return summaryPanel;
        }

        /// <summary>
        /// Creates the tool text summary which is presented on step 2.
        /// </summary>
        /// <returns>The result text which can be inserted into a document.</returns>
        public TextBlock BuildContentDescription()
        {
            // Fallback when TargetType matches no case: a blank TextBlock is returned.
            TextBlock textBlock = new TextBlock();

            switch (TargetType)
            {
                case SearchDescriptionTargetType.TextSearch:
                    textBlock = BuildTextContentTerm();
                    break;
                case SearchDescriptionTargetType.TextSearchResult:
                    textBlock = BuildTextSearchResultContextTerm();
                    break;
                case SearchDescriptionTargetType.ExpertSearchResult:
                    textBlock = BuildExpertSearchResultContentTerm();
                    break;
                case SearchDescriptionTargetType.NamedEntityResult:
                    textBlock = BuildEntityRecognitionResultContentTerm();
                    break;
                case SearchDescriptionTargetType.SentimentResult:
                    textBlock = BuildSentimenAnalysisResultContentTerm();
                    break;
            }

            // Applied to whatever block the chosen builder returned, so long localized sentences
            // wrap at word breaks instead of being cut off.
            textBlock.TextWrapping = TextWrapping.WrapWithOverflow;
            return textBlock;
        }

        /// <summary>
        /// Picks one of ten localized strings from ContextType and UsesLemata and formats it with
        /// NumberOfHits; for example, Sentence with UsesLemata false picks the plain sentence
        /// string. A ContextType outside the switch leaves text empty, so the block shows nothing.
        /// </summary>
        public TextBlock BuildTextSearchResultContextTerm()
        {
            TextBlock textBlock = new TextBlock();
            
            textBlock.FontFamily = new FontFamily("Segoe UI");
            textBlock.FontSize = 12;

            string text = string.Empty;

            switch (ContextType)
            {
                case RetrievalContextType.Paragraph:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_paragraphs_containing_all_inflected_forms_of.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_paragraphs_containing.UiString();
                    }
                    break;
                case RetrievalContextType.Sentence:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_sentences_containing_all_inflected_forms_of.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_sentences_containing.UiString();
                    }
                    break;
                case RetrievalContextType.Word:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_inflected_forms_of_words.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_words.UiString();
                    }
                    break;
                case RetrievalContextType.Exact:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_inflected_forms_of_exact_match.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_exact_matches.UiString();
                    }
                    break;
                case RetrievalContextType.Quotation:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_quotations_containing_all_inflected_forms_of.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__〳0〵_quotations_containing.UiString();
                    }
                    break;
            }

            // string.Format puts NumberOfHits into the chosen localized string.
            textBlock.Text = string.Format(text, NumberOfHits);
            return textBlock;
        }

        /// <summary>
        /// Uses the same ContextType and UsesLemata selection as the result sentence, but picks
        /// instruction headings instead of hit counts; Word and Exact share one global string when
        /// lemmas are used.
        /// </summary>
        private TextBlock BuildTextContentTerm()
        {
            TextBlock textBlock = new TextBlock();

            textBlock.FontFamily = new FontFamily("Segoe UI");
            textBlock.FontSize = 12;

            string text = string.Empty;

            switch (ContextType)
            {
                case RetrievalContextType.Paragraph:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_paragraphs_that_contains_all_inflected_forms_of〳Colon〵.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_paragraphs_that_contain〳Colon〵.UiString();
                    }
                    break;
                case RetrievalContextType.Sentence:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_sentences_that_contains_all_inflected_forms_of〳Colon〵.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_sentences_that_contain〳Colon〵.UiString();
                    }
                    break;
                case RetrievalContextType.Word:
                    if (UsesLemata)
                    {
                        text = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Find_all_inflected_forms_Colon_.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_words〳Colon〵.UiString();
                    }
                    break;
                case RetrievalContextType.Exact:
                    if (UsesLemata)
                    {
                        text = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Find_all_inflected_forms_Colon_.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_exact_match〳Colon〵.UiString();
                    }
                    break;
                case RetrievalContextType.Quotation:
                    if (UsesLemata)
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_quotations_that_contain_all_inflected_forms_of〳Colon〵.UiString();
                    }
                    else
                    {
                        text = UiStrings.SearchDescriptionBuilder__Find_quotations_that_contain_the_following〳Colon〵.UiString();
                    }
                    break;
            }

            textBlock.Text = string.Format(text, text);
            return textBlock;
        }

        /// <summary>
        /// Stacks one row per phrase item vertically, or a single placeholder row when there is
        /// nothing to show.
        /// </summary>
        private StackPanel BuildTextSearchTerm()
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = System.Windows.Controls.Orientation.Vertical;

            List<LineDefinition> lines = new List<LineDefinition>();
            
            lines.AddRange(GetLines());

            // An empty Items list yields no lines, so the placeholder is shown instead of a blank
            // panel.
            if (lines.Any())
            {
                foreach (LineDefinition def in lines)
                {
                    def.AddTo(panel);
                }
            }
            else
            {
                LineDefinition def = CreateEmptyState();
                def.AddTo(panel);
            }

            return panel;
        }

        /// <summary>
        /// Regex result sentence: chosen by ContextType alone, because lemmas play no part in
        /// expert searches, then formatted with NumberOfHits.
        /// </summary>
        private TextBlock BuildExpertSearchResultContentTerm()
        {
            TextBlock textBlock = new TextBlock();

            textBlock.FontFamily = new FontFamily("Segoe UI");
            textBlock.FontSize = 12;

            string text = string.Empty;

            switch (ContextType)
            {
                case RetrievalContextType.Paragraph:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_paragraphs_matching.UiString();
                    break;
                case RetrievalContextType.Sentence:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_sentences_matching.UiString();
                    break;
                case RetrievalContextType.Word:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_words_matching.UiString();
                    break;
                case RetrievalContextType.Exact:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_exact_matches_for.UiString();
                    break;
                case RetrievalContextType.Quotation:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_quotations_matching.UiString();
                    break;
            }
            
            textBlock.Text = string.Format(text, NumberOfHits);
            return textBlock;
        }

        /// <summary>
        /// The regex term is shown verbatim at size 12 and is not passed through WrapPhrase, so no
        /// quotes are added.
        /// </summary>
        private StackPanel BuildExpertSearchResultTerm()
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = System.Windows.Controls.Orientation.Vertical;

            List<LineDefinition> lines = new List<LineDefinition>();

            LineDefinition line = new LineDefinition();

            line.Add(new TextBlockDefinition(RegExTerm, 12));

            lines.Add(line);

            foreach (LineDefinition def in lines)
            {
                def.AddTo(panel);
            }

            return panel;
        }

        /// <summary>
        /// Only Paragraph, Sentence and Quotation have entity sentences; Word or Exact leave text
        /// empty, so the block stays blank.
        /// </summary>
        private TextBlock BuildEntityRecognitionResultContentTerm()
        {
            TextBlock textBlock = new TextBlock();

            textBlock.FontFamily = new FontFamily("Segoe UI");
            textBlock.FontSize = 12;

            string text = string.Empty;

            switch (ContextType)
            {
                case RetrievalContextType.Paragraph:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_paragraphs_containing_named_entity_types.UiString();
                    break;
                case RetrievalContextType.Sentence:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_sentences_containing_named_entity_types.UiString();
                    break;
                case RetrievalContextType.Quotation:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_quotations_containing_named_entity_types.UiString();
                    break;
            }

            textBlock.Text = string.Format(text, NumberOfHits);
            return textBlock;
        }

        /// <summary>
        /// One row per selected entity type, quoted and at size 11. This needs SelectedEntityTypes
        /// from the entity constructor; an empty list gives an empty panel with no placeholder row.
        /// </summary>
        private StackPanel BuildEntityRecognitionResultTerm()
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = System.Windows.Controls.Orientation.Vertical;

            List<LineDefinition> lines = new List<LineDefinition>();

            foreach (string type in SelectedEntityTypes)
            {
                LineDefinition line = new LineDefinition();
                TextBlockDefinition run = new TextBlockDefinition(WrapPhrase(type), 11);
                line.Add(run);
                lines.Add(line);
            }

            foreach (LineDefinition def in lines)
            {
                def.AddTo(panel);
            }

            return panel;
        }

        /// <summary>
        /// As with entities, only Paragraph, Sentence and Quotation produce a sentence; any other
        /// context leaves the block blank.
        /// </summary>
        private TextBlock BuildSentimenAnalysisResultContentTerm()
        {
            TextBlock textBlock = new TextBlock();

            textBlock.FontFamily = new FontFamily("Segoe UI");
            textBlock.FontSize = 12;

            string text = string.Empty;

            switch (ContextType)
            {
                case RetrievalContextType.Paragraph:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_paragraphs_containing_sentiments.UiString();
                    break;
                case RetrievalContextType.Sentence:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_sentences_containing_sentiments.UiString();
                    break;
                case RetrievalContextType.Quotation:
                    text = UiStrings.SearchDescriptionBuilder__〳0〵_quotations_containing_sentiments.UiString();
                    break;
            }

            textBlock.Text = string.Format(text, NumberOfHits);
            return textBlock;
        }

        private StackPanel BuildSentimenAnalysisResultTerm()
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = System.Windows.Controls.Orientation.Vertical;

            List<LineDefinition> lines = new List<LineDefinition>();

            foreach (SentimentCategoryType type in SelectedSentiments)
            {
                LineDefinition line = new LineDefinition();

                // Maps each category to its localized label; any value other than Positive or
                // Neutral falls through to the Negative label.
                if(type == SentimentCategoryType.Positive)
                {
                    line.Add(new TextBlockDefinition(WrapPhrase(UiStrings.Global__Positive.UiString()), 12));
                }
                else if (type == SentimentCategoryType.Neutral)
                {
                    line.Add(new TextBlockDefinition(WrapPhrase(UiStrings.Global__Neutral.UiString()), 12));
                }
                else
                {
                    line.Add(new TextBlockDefinition(WrapPhrase(UiStrings.Global__Negative.UiString()), 12));
                }

                lines.Add(line);
            }

            foreach (LineDefinition def in lines)
            {
                def.AddTo(panel);
            }

            return panel;
        }

        /// <summary>
        /// Adds a double quote at each end only where one is not already there: abc becomes "abc",
        /// and "abc gains only a closing quote. A single quote character gets neither, since it is
        /// both first and last. The term must be non-empty, because First() throws on an empty
        /// sequence.
        /// </summary>
        private string WrapPhrase(string term)
        {
            string prefix = "\"";
            string suffix = "\"";

            if(term.First() == '"')
            {
                prefix = string.Empty;
            }

            if (term.Last() == '"')
            {
                suffix = string.Empty;
            }

            return prefix + term + suffix;
        }

        /// <summary>
        /// Gives the gray synonym count shown after a term: exactly one synonym uses a fixed
        /// singular string, more than one formats the count (for example 3), and none gives an
        /// empty string.
        /// </summary>
        private string CreateSynonymTerm(PhraseSearchListItem item)
        {
            List<string> synonyms = item.SelectedSynonyms;

            if (synonyms.Any())
            {
                if (synonyms.Count == 1)
                {
                    return UiStrings.SearchDescriptionBuilder__〳ParenOpen〵1_synonym〳ParenClose〵.UiString();
                }

                return string.Format(UiStrings.SearchDescriptionBuilder__〳ParenOpen〵〳0〵_synonyms〳ParenClose〵, synonyms.Count);
            }
            else
            {
                return string.Empty;
            }
        }

        private string CreateListTerm(List<string> items)
        {
            string result = WrapPhrase(items.First());

            for(int i = 1; i < items.Count; i++)
            {
                result += ", " + WrapPhrase(items[i]);
            }

            return result;
        }

        /// <summary>
        /// Builds one row per phrase item, each ending with the operator that links it to the
        /// following item. The converter turns each enum value into its display text once, and both
        /// texts are reused for every row.
        /// </summary>
        private List<LineDefinition> GetLines()
        {
            BooleanConditionConverter converter = new BooleanConditionConverter();

            string orOperator = (string)converter.Convert(SearchTermBooleanConditionType.Or, null, null, CultureInfo.CurrentCulture);
            string andOperator = (string)converter.Convert(SearchTermBooleanConditionType.And, null, null, CultureInfo.CurrentCulture);

            List<LineDefinition> lines = new List<LineDefinition>();

            // With a single item there is no following item, so no operator is appended.
            if (Items.Count == 1)
            {
                LineDefinition line = new LineDefinition();

                List<TextBlockDefinition> blocks = CreateSearchTermLine(Items.First(), string.Empty);//This is never shown, since there is no AND/OR on the last item.

                line.AddRange(blocks);

                lines.Add(line);
            }
            else
            {
                // i starts at 1, so Items[i] is always the item after the current one.
                int i = 1;

                foreach (PhraseSearchListItem item in Items)
                {
                    string condition = string.Empty;

                    // Example with items A, B (Or) and C (And): row A ends with Or (taken from B),
                    // row B ends with And (taken from C), and row C ends with nothing. The first
                    // item's own condition is never read, and any value other than Or is shown as
                    // And.
                    if (i < Items.Count)
                    {
                        if (Items[i].SelectedBooleanConditionType == SearchTermBooleanConditionType.Or)
                        {
                            condition = orOperator;
                        }
                        else
                        {
                            condition = andOperator;
                        }
                    }

                    LineDefinition line = new LineDefinition();

                    List<TextBlockDefinition> blocks = CreateSearchTermLine(item, condition);

                    line.AddRange(blocks);

                    lines.Add(line);

                    i++;
                }
            }

            return lines;
        }

        /// <summary>
        /// Row pieces, in order: the search term; then, if synonyms are selected, a space and the
        /// gray synonym count; then, if a condition is given, a space and the operator.
        /// </summary>
        private List<TextBlockDefinition> CreateSearchTermLine(PhraseSearchListItem item, string condition)
        {
            List<TextBlockDefinition> blocks = new List<TextBlockDefinition>();

            blocks.Add(new TextBlockDefinition(item.SearchTerm, 12));

            if (item.SelectedSynonyms.Any())
            {
                blocks.Add(new TextBlockDefinition(" ", 12));

                TextBlockDefinition block = new TextBlockDefinition(CreateSynonymTerm(item), 12);

                // FindResource throws if the key is missing from the application resources; the
                // Brush type check keeps the default foreground when the resource is of another
                // type.
                object resource = Application.Current.FindResource("RetrievalTool.GrayTextBrush");

                if (resource != null && resource is Brush)
                {
                    block.TextBrush = (Brush)resource;
                }

                blocks.Add(block);
            }

            if (!string.IsNullOrEmpty(condition))
            {
                blocks.Add(new TextBlockDefinition(" ", 12));

                blocks.Add(new TextBlockDefinition(condition, 12));
            }

            return blocks;
        }

        /// <summary>
        /// The placeholder row uses the application's disabled text brush, so it reads as a hint
        /// and not as an entered term.
        /// </summary>
        private LineDefinition CreateEmptyState()
        {
            TextBlockDefinition run = new TextBlockDefinition(UiStrings.SearchDescriptionBuilder__Nothing_entered_yet〳Period〵.UiString(), 12);

            object resource = Application.Current.FindResource("DisabledTextBrush");

            if (resource != null && resource is Brush)
            {
                run.TextBrush = (Brush)resource;
            }

            LineDefinition line = new LineDefinition();

            line.Add(run);

            return line;
        }
        
        private bool IsOnRestltPage
        {
            get
            {
                return TargetType == SearchDescriptionTargetType.TextSearchResult ||
                    TargetType == SearchDescriptionTargetType.ExpertSearchResult ||
                    TargetType == SearchDescriptionTargetType.NamedEntityResult ||
                    TargetType == SearchDescriptionTargetType.SentimentResult;
            }
        }
    }

    /// <summary>
    /// A utility class used to hold the data of a search term line on the result page.
    /// A line is a textblock which can contain multiple text blocks. A textblock itself can contain multiple runs of text with different formatting.
    /// </summary>
    public class TextBlockDefinition
    {
        /// <summary>
        /// Text, font family, size and weight are fixed once built; only TextBrush can change
        /// afterwards.
        /// </summary>
        public string Text { get; private set; }

        public FontFamily FontFamily { get; private set; }

        public int FontSize { get; private set; }

        public FontWeight FontWeight { get; private set; }

        public Brush TextBrush { get; set; }

        /// <summary>
        /// Every piece uses the same font family and normal weight; only the text and size vary per
        /// call site.
        /// </summary>
        public TextBlockDefinition(string text, int size)
        {
            Text = text;
            FontFamily = new FontFamily("Segoe UI");
            FontWeight = FontWeights.Normal;
            FontSize = size;
        }

        /// <summary>
        /// Creates a run of text with the current text block formatting settings.
        /// </summary>
        /// <returns>The text of this text block, wrapped into a Run object</returns>
        public Run ToRun()
        {
            Run run = new System.Windows.Documents.Run(Text);
            
            run.FontFamily = FontFamily;
            run.FontSize = FontSize;
            run.FontWeight = FontWeight;

            // Set only when assigned, so pieces without a brush keep the foreground inherited from
            // their TextBlock.
            if (TextBrush != null)
            {
                run.Foreground = TextBrush;
            }

            return run;
        }
    }

    /// <summary>
    /// A utility class which holds a line on the UI.
    /// A line is a textblock which can contain multiple text blocks. A textblock itself can contain multiple runs of text with different formatting.
    /// </summary>
    public class LineDefinition
    {
        /// <summary>
        /// Ordered pieces of one row; list order is the left-to-right display order.
        /// </summary>
        private List<TextBlockDefinition> TextBlocks;

        public LineDefinition()
        {
            TextBlocks = new List<TextBlockDefinition>();
        }

        /// <summary>
        /// A search term IS made up of multiple text blocks. Search terms and optionally selected synonyms are represented each as
        /// a text block to apply different formatting. This is way more flexible than a simple string.
        /// </summary>
        /// <param name="definition">A text block to be added to the text line.</param>
        public void Add(TextBlockDefinition definition)
        {
            TextBlocks.Add(definition);
        }

        /// <summary>
        /// Adds a list of text blocks to the line
        /// </summary>
        /// <param name="definitions"></param>
        public void AddRange(List<TextBlockDefinition> definitions)
        {
            TextBlocks.AddRange(definitions);
        }

        /// <summary>
        /// Adds a string as a textblock with a small fontsize to the start of the text block.
        /// This is used to add an 'OR/AND' before a text block.
        /// </summary>
        /// <param name="op"></param>
        public void AddOperator(string op)
        {
            // Inserting at index 0 places the operator before all existing pieces, at size 11,
            // which is smaller than the size-12 term pieces.
            TextBlocks.Insert(0, new TextBlockDefinition(op, 11));
        }

        /// <summary>
        /// Adds the current text lines to the panel given.
        /// The definitions are added to a new textblock given as a child element to the panel. 
        /// I am doing this foreach line - to have multiple lines with different text alignment.
        /// </summary>
        /// <param name="panel">A stackpanel to add the new textblock with the text definitions to.</param>
        public void AddTo(StackPanel panel)
        {
            // Each row gets its own TextBlock, so its Runs flow inline on one line while the panel
            // stacks the rows.
            TextBlock line = new TextBlock();

            foreach(TextBlockDefinition definition in TextBlocks)
            {
                line.Inlines.Add(definition.ToRun());
            }

            panel.Children.Add(line);
        }
    }

    /// <summary>
    /// This minimal class is used as a helper to hold a text run of matched/not mached text (based on the search term) in the preview
    /// of the search result page.
    /// </summary>
    internal class TextMatchSegment
    {
        /// <summary>
        /// The preview text piece and whether it matched the search term; both are fixed at
        /// construction.
        /// </summary>
        private string Text;
        private bool IsMatch;

        public TextMatchSegment(string text, bool isMatch)
        {
            Text = text;
            IsMatch = isMatch;
        }

        /// <summary>
        /// Matches always get a yellow background with dark blue text, whatever background is
        /// passed in; other text uses the caller's background with black text, all at size 11.
        /// </summary>
        internal Run ToRun(Brush background)
        {
            Run run = new Run(Text);
            run.FontFamily = new FontFamily("Segoe UI");
            run.FontSize = 11;

            if (IsMatch)
            {
                run.Background = Brushes.Yellow;
                run.Foreground = Brushes.DarkBlue;
            }
            else
            {
                run.Background = background;
                run.Foreground = Brushes.Black;
            }

            return run;
        }
    }
}
