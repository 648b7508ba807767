/*
 * Turns one spreadsheet data row into a survey case: the constructor writes a document file at
 * FilePath and collects the case's name, author, date, comment, document groups and coded links.
 * Process opens the document, sends each cell with its parsed header to ParseContents, adds a
 * fixed "Imported Survey Data" group and closes the document, so all the work is done when the
 * constructor returns. Code cells become a question paragraph and an answer paragraph, and the
 * answer's text run is recorded as a Link. Toggle and select cells add document groups keyed by
 * title, and a case with no name value is named after its row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys.Interchange;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys {
    public class SurveyCase {
        private static readonly ILogger Log = LogManager.GetCurrentClassLogger();
        public string FilePath { get; }
        /// <summary>
        /// Keyed by group title, so a title produced twice maps to one group; the values are
        /// exposed as DocumentGroups.
        /// </summary>
        private IDictionary<string, DocumentGroup> OptionSets;

        /// The 'case' name
        public string Name { get; private set; }

        public string Author { get; private set; } // Not yet used in output

        public DateTime? Date { get; private set; } // Not yet used in output

        public string Comment { get; private set; }

        /// <summary>
        /// Open only between StartDocument and EndDocument; EndDocument sets it back to null.
        /// </summary>
        private FileStream FileStream;
        private DocumentBuilder DocumentBuilder;
        private static readonly FontFamily DefaultFont = new FontFamily("Helvetica Neue", GenericFont.Sans, new[] {"Helvetica Neue", "Open Sans", "Verdana", "Arial"});
        private readonly ParagraphStyle QuestionParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.FromPoints(8), LineSpacing.FromLines(1.08));
        private readonly CharacterStyle QuestionCharacterStyle = new CharacterStyle(DefaultFont, FontSize.FromPoints(12), FontStyle.Italic | FontStyle.Bold, Underline.None, TextEffects.None, Color.FromRgb(102, 102, 102), Color.Default);
        private readonly ParagraphStyle AnswerParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.FromPoints(8), LineSpacing.FromLines(1.08));
        private readonly CharacterStyle AnswerCharacterStyle = new CharacterStyle(DefaultFont, FontSize.FromPoints(12), FontStyle.Normal, Underline.None, TextEffects.None, Color.Default, Color.Default);

        public IEnumerable<DocumentGroup> DocumentGroups => this.OptionSets.Values;
        public IList<Link> Links { get; private set; }

        public SurveyCase(string filePath, IList<SurveyFieldType> headerCells, IList<string> rowContents, int rowIndex
        ) {
            Contract.RequiresNotNull(filePath, nameof(filePath));
            Contract.RequiresNotNull(headerCells, nameof(headerCells));
            Contract.RequiresNotNull(rowContents, nameof(rowContents));
            this.FilePath = filePath;

            Process(headerCells, rowContents);

            if (string.IsNullOrEmpty(this.Name)) {
                // With the importer's numbering, the first data row arrives with rowIndex 2 and is
                // named "Case 1".
                this.Name = $"Case {rowIndex - 1}";
            }
        }

        /// Process one data row from the original spreadsheet
        private void Process(IList<SurveyFieldType> headerCells, IList<string> rowContents) {
            this.OptionSets = new Dictionary<string, DocumentGroup>();
            this.Links = new List<Link>();
            this.StartDocument();

            // Cells beyond the header are ignored, and headers beyond a short row are not visited:
            // a 5-column header with a 3-cell row processes only three fields.
            int max = Math.Min(headerCells.Count, rowContents.Count);
            for (int i = 0; i < max; i++) {
                SurveyFieldType fieldType = headerCells[i];
                string cellContents = rowContents[i];

                this.ParseContents(fieldType, cellContents);
            }

            // Added after the cells so every case has this group; it replaces any option set that
            // used the same title.
            var everyTime = new DocumentGroup("Imported Survey Data", null);
            this.OptionSets["Imported Survey Data"] = everyTime;

            // Must come after all AppendAnswer calls, since it finishes the document and closes
            // the file.
            this.EndDocument();
        }

        /// Parse spreadsheet cell contents / data create data accordingly
        private void ParseContents(SurveyFieldType fieldType, string cellContents) {
            switch (fieldType.TypeCategory) {
                case SurveyFieldCategory.Name:
                    // The last name column visited wins, even if it is empty; an empty name is
                    // then replaced by the constructor's row-based name.
                    this.Name = cellContents;
                    break;

                case SurveyFieldCategory.Author:
                    this.Author = cellContents;
                    break;

                case SurveyFieldCategory.Date:
                    // Parsed with the current culture; text that does not parse leaves Date
                    // unchanged.
                    if (DateTime.TryParse(cellContents, out DateTime date)) {
                        this.Date = date;
                    }

                    break;

                case SurveyFieldCategory.Comment:
                    this.Comment = cellContents;
                    break;

                case SurveyFieldCategory.Code:
                    // Empty answers write no paragraphs and create no Link.
                    if (!string.IsNullOrEmpty(cellContents)) {
                        this.AppendAnswer(fieldType, cellContents);
                    }

                    break;

                case SurveyFieldCategory.Toggle:
                    if (SurveyFieldType.IsToggleTrue(cellContents)) {
                        this.CreateOptionSet(fieldType);
                    }

                    break;

                case SurveyFieldCategory.SingleSelect:
                    this.CreateOptionSet(fieldType, cellContents);
                    break;

                case SurveyFieldCategory.MultiSelect:
                    // A cell such as "red, blue" under the title "Color" yields the groups
                    // "Color::red" and "Color::blue"; empty pieces from doubled commas are
                    // skipped.
                    foreach (string option in cellContents.Split(',')) {
                        if (string.IsNullOrEmpty(option)) {
                            continue;
                        }

                        this.CreateOptionSet(fieldType, option.Trim());
                    }

                    break;

                case SurveyFieldCategory.Ignore:
                    break;

                default:
                    SurveyCase.Log.Error($"Ignoring unknown cell type {fieldType.TypeCategory}");
                    break;
            }
        }

        private void CreateOptionSet(SurveyFieldType fieldType, string suffix = null) {
            // Without a suffix the field title alone is the key, as for toggles.
            string optionSetTitle = suffix != null ? fieldType.Title + "::" + suffix : fieldType.Title;
            // The first group for a title is kept, along with its comment.
            if (this.OptionSets.ContainsKey(optionSetTitle)) {
                return;
            }

            var option = new DocumentGroup(optionSetTitle, fieldType.Comment);
            this.OptionSets[optionSetTitle] = option;
        }

        private void StartDocument() {
            // FileMode.Create overwrites any existing file at this path.
            this.FileStream = new FileStream(this.FilePath, FileMode.Create);
            var atext3Destination = new BinaryDocumentDestination(this.FileStream, true, new BinaryDocumentDestinationParameters());
            this.DocumentBuilder = new DocumentBuilder(atext3Destination) {DefaultLanguage = "en"};
            // Each document gets a fresh Guid and no metadata pairs.
            this.DocumentBuilder.StartDocument(Guid.NewGuid(), Array.Empty<KeyValuePair<string, string>>());
        }

        private void AppendAnswer(SurveyFieldType fieldType, string answerContent) {
            // The header's comment is used as the question when there is one; otherwise the title
            // is used.
            string questionContent = fieldType.Comment ?? fieldType.Title;
            string textContent = answerContent;

            this.DocumentBuilder.StartParagraph(this.QuestionParagraphStyle);
            this.DocumentBuilder.EmitTextRun(this.QuestionCharacterStyle, questionContent);
            this.DocumentBuilder.StartParagraph(this.AnswerParagraphStyle);
            int textRunId = this.DocumentBuilder.EmitTextRun(this.AnswerCharacterStyle, textContent);

            // Only a positive run id produces a Link, so Links can hold fewer entries than the
            // answers written.
            if (textRunId > 0) {
                Link link = Link.CreateLinkWithCodeAndQuotation(fieldType, textRunId, textContent);
                this.Links.Add(link);
            }
        }

        private void EndDocument() {
            // Makes a second call do nothing once the file is closed.
            if (this.FileStream == null) {
                return;
            }

            this.DocumentBuilder.EndDocument();
            this.FileStream.Close();
            this.FileStream = null;
        }
    }
}
