/*
 * Pipeline step that sets each work item's document name. Items that are not EndNote work items
 * get the localized unknown-document text. EndNote items get their title, optionally preceded by
 * the first author's last name and the publication year, as the import configuration decides.
 */
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class SetEndnoteDocumentNamesStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            SetDocumentName(item);
        }

        private void SetDocumentName(SingleDocumentWorkItem item)
        {
            EndnoteDocumentWorkItem workItem = item as EndnoteDocumentWorkItem;
            if (workItem == null)
            {
                item.DocumentName = (string)UiStrings.Global__Unknown_Document.UiString();
            }
            else
            {
                EndnoteImportConfiguration config = workItem.Configuration;
                string author = string.Empty;
                string year = string.Empty;
                var title = TitlePart(workItem);

                string generated = string.Empty;
                // When either option is off, that part stays empty and is left out of the name.
                if (config.AuthorInDocumentName)
                {
                    author = AuthorPart(workItem);
                }
                if (config.YearInDocumentName)
                {
                    year = YearPart(workItem);
                }
                // With author Smith, year 2020 and title Cells the name is Smith (2020) - Cells.
                // Without an author it is (2020) - Cells, without a year Smith - Cells, and with
                // neither just Cells. A null or empty author or year counts as absent.
                if (string.IsNullOrEmpty(author))
                {
                    if (string.IsNullOrEmpty(year))
                    {
                        generated = title;
                    }
                    else
                    {
                        generated = string.Format("({0}) - {1}".NlsNeutral(), year, title);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(year))
                    {
                        generated = string.Format("{0} - {1}".NlsNeutral(), author, title);
                    }
                    else
                    {
                        generated = string.Format("{0} ({1}) - {2}".NlsNeutral(), author, year, title);
                    }
                }
                workItem.DocumentName = generated;
            }
        }

        private string AuthorPart(EndnoteDocumentWorkItem workItem)
        {
            if (workItem.Record.Contributors == null)
            {
                return string.Empty;
            }

            var authors = workItem.Record.Contributors.Authors;
            if (authors == null || authors.Count == 0)
            {
                return string.Empty;
            }
            // Only the first listed author is used, and a contributor entry without authors gives
            // no author part.
            return authors.First().LastName;
        }

        private string YearPart(EndnoteDocumentWorkItem workItem)
        {
            if (workItem.Record.Dates == null)
            { 
                return string.Empty;
            }

            // The year is used as stored, with no check of its format.
            return workItem.Record.Dates.PublicationYear;
        }

        /// <summary>
        /// Uses the record title when it is non-empty. Otherwise it uses the requested file's name
        /// without extension, so C:\tmp\paper.pdf gives paper, or the localized unknown-document
        /// text when no file was requested.
        /// </summary>
        private string TitlePart(EndnoteDocumentWorkItem workItem)
        {
            var titles = workItem.Record.Titles;
            string result = (string)UiStrings.Global__Unknown_Document.UiString();
            if (titles == null ||titles.Title == null || string.IsNullOrEmpty(titles.Title.PlainTextContent))
            {
                var requestedFilePath = workItem.RequestedFilePath;
                if (string.IsNullOrEmpty(requestedFilePath))
                {
                    result = (string)UiStrings.Global__Unknown_Document.UiString();
                }
                else
                {
                    result = Path.GetFileNameWithoutExtension(requestedFilePath);
                }
            }
            else
            {
                result = titles.Title.PlainTextContent;
            }
            return result;
        }

    }
}
