/*
 * Runs the entity text search for the word cruncher by overriding the document group, tag, tag
 * group and quotation passes of EntityTextSearchEngine. Each pass runs only when its Configuration
 * flag is on and no cancellation has been seen; it searches names and comments through base
 * helpers, then gathers distinct member entities or quotations and searches their content.
 * Quotation content is searched per source: the medium is searched once and each hit is credited
 * to the first enclosing quotation. All passes share Canceled, copy client.IsCanceled into it
 * after each item, and add results to the inherited Hits list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.BusinessModel.TextQuery;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common.Async;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public class WordCruncherSearchEngine  : EntityTextSearchEngine
    {
        public WordCruncherSearchEngine(ProjectSession session, TextSearchConfiguration configuration, IBasicUiService service) : base(session, configuration, service)
        {
        }

        /// <summary>
        /// Only text and survey documents have their content searched in the document group pass;
        /// names and comments are searched for every grouped document.
        /// </summary>
        static bool CanSearchGroupedDocumentContent(Document document)
        {
            return document.IsTextDocument || document.IsSurveyDocument;
        }


        protected override void SearchDocumentGroups(IWorkClient client)
        {
            if (Configuration.DocumentGroups && !Canceled)
            {
                IEnumerable<DocumentGroup> DocGroups = DocumentGroups;
                client.StatusText = UiStrings.Global__Search_Document_Groups.UiString();

                client.SetProgress(0, DocGroups.Count(), 0);
                SearchNameAndComment(DocGroups, EntityTypeClassification.DocumentGroup, client);

                // Documents in several groups are listed once, in first-seen order; for groups A
                // {d1, d2} and B {d2, d3} the list is d1, d2, d3, and progress runs to 3.
                List<Document> GroupedDocuments = new List<Document>();

                foreach (DocumentGroup DocGroup in DocGroups)
                {
                    foreach (Document Document in DocGroup.AllEntities)
                    {
                        if (!GroupedDocuments.Contains(Document))
                        {
                            GroupedDocuments.Add(Document);
                        }
                    }
                }

                client.StatusText = UiStrings.Global__Search_Documents.UiString();
                // Progress is reset from the group count to the document count.
                client.SetProgress(0, GroupedDocuments.Count(), 0);

                foreach (Document Document in GroupedDocuments)
                {
                    if (!Canceled)
                    {
                        client.SetProgress(client.ProgressValue + 1);

                        if (Configuration.Content && CanSearchGroupedDocumentContent(Document))
                        {
                            SearchContent(Document, Document.Medium, EntityTypeClassification.Document, HitType.Content);
                        }
                        if (Configuration.Name)
                        {
                            SearchName(Document, EntityTypeClassification.Document);
                        }
                        if (Configuration.Comment)
                        {
                            SearchCommentary(Document, EntityTypeClassification.Document);
                        }
                    }

                    // Cancellation is only picked up between items; the loop keeps iterating, but
                    // the Canceled check skips the remaining work.
                    if (client.IsCanceled)
                        Canceled = true;
                }
            }
        }

        protected override void SearchTags(IWorkClient client)
        {
            if (Configuration.Tags && !Canceled)
            {
                SearchTags(client, Tags);
            }
        }

        /// <summary>
        /// Shared by the tag pass and the tag group pass, so each call resets the status text and
        /// progress; quotation content is searched whenever this runs, and Configuration.Content is
        /// not consulted here.
        /// </summary>
        private void SearchTags(IWorkClient client, IEnumerable<Tag> tags)
        {
            client.StatusText = UiStrings.Global__Search_Codes.UiString();            

            client.SetProgress(0, tags.Count(), 0);

            SearchNameAndComment(tags, EntityTypeClassification.Tag, client);

            List<Quotation> Quotations = GetQuotations(tags);

            if (Quotations.Any())
            {
                Dictionary<Source, List<Quotation>> SourceQuotationMap = GetSourceQuotationMap(Quotations);
                // Progress here counts sources, not quotations.
                client.SetProgress(0, SourceQuotationMap.Count(), 0);

                foreach (KeyValuePair<Source, List<Quotation>> Pair in SourceQuotationMap)
                {
                    if (!Canceled)
                    {
                        client.SetProgress(client.ProgressValue + 1);

                        // Only memos and text documents are searched here, whereas
                        // SearchQuotations tests HasTextualContent instead.
                        if (Pair.Key is Memo || ((Pair.Key is Document Document) && Document.IsTextDocument))
                        {
                            SearchQuotationContent(Pair.Key, Pair.Value);
                        }
                    }

                    if (client.IsCanceled)
                        Canceled = true;
                }
            }
        }

        protected override void SearchTagGroups(IWorkClient client)
        {
            if (Configuration.TagGroups && !Canceled)
            {
                IEnumerable<TagGroup> TagGroups = this.TagGroups;
                client.StatusText = UiStrings.Global__Search_Code_Groups.UiString();

                client.SetProgress(0, TagGroups.Count(), 0);
                SearchNameAndComment(TagGroups, EntityTypeClassification.TagGroup, client);

                // Holds the distinct tags across all groups in first-seen order, so a tag in two
                // groups is searched once.
                List<Tag> GroupedTags = new List<Tag>();

                foreach (TagGroup TagGroup in TagGroups)
                {
                    foreach (Tag Tag in TagGroup.AllEntities)
                    {
                        if (!GroupedTags.Contains(Tag))
                        {
                            GroupedTags.Add(Tag);
                        }
                    }
                }

                // With no grouped tags the tag search is skipped, and progress stays at the group
                // count.
                if (GroupedTags.Any())
                {
                    SearchTags(client, GroupedTags);
                }
            }
        }

        protected override void SearchQuotations(IWorkClient client)
        {
            if (Configuration.Quotations)
            {
                // There are two passes: content grouped by source first, then name and comment per
                // quotation, each with its own progress range.
                if (Configuration.Content && !Canceled)
                {
                    client.StatusText = UiStrings.Global__Search_Quotation_Content.UiString();
                    var SourceQuotations = GetSourceQuotationMap(Quotations);
                    client.SetProgress(0, SourceQuotations.Count(), 0);

                    foreach (KeyValuePair<Source, List<Quotation>> Entry in SourceQuotations)
                    {
                        if (!Canceled)
                        {
                            client.SetProgress(client.ProgressValue + 1);

                            // Sources without textual content are counted in progress but not
                            // searched.
                            if (Entry.Key.HasTextualContent)
                            {
                                SearchQuotationContent(Entry.Key, Entry.Value);
                            }

                        }

                        if (client.IsCanceled)
                            Canceled = true;
                    }
                }

                if (!Canceled)
                {
                    client.StatusText = UiStrings.Global__Search_Quotations.UiString();
                    client.SetProgress(0, Quotations.Count(), 0);

                    foreach (Quotation Quotation in Quotations)
                    {
                        if (!Canceled)
                        {
                            client.SetProgress(client.ProgressValue + 1);

                            if (Configuration.Name)
                            {
                                // The quotation's DisplayName is passed as the name to search.
                                SearchName(Quotation, Quotation.DisplayName, EntityTypeClassification.Quotation);
                            }
                            if (Configuration.Comment)
                            {
                                SearchCommentary(Quotation, EntityTypeClassification.Quotation);
                            }
                        }

                        if (client.IsCanceled)
                            Canceled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the quotations of all given tags through WordCountHelper and drops duplicates,
        /// so a quotation coded with two tags is searched once; order follows the tags, then the
        /// helper's order.
        /// </summary>
        private List<Quotation> GetQuotations(IEnumerable<Tag> tags)
        {
            WordCountHelper helper = new WordCountHelper();
            List<Quotation> Quotations = new List<Quotation>();

            foreach (Tag Tag in tags)
            {
                foreach (Quotation Quotation in helper.GetQuotations(Tag))
                {
                    if (!Quotations.Contains(Quotation))
                    {
                        Quotations.Add(Quotation);
                    }
                }
            }
            return Quotations;
        }

        /// <summary>
        /// Groups quotations by source, skipping any with a null Source and listing each quotation
        /// once per source; for example, q1 and q2 in s1, q3 in s2 and q4 with no source give {s1:
        /// [q1, q2], s2: [q3]}.
        /// </summary>
        private Dictionary<Source, List<Quotation>> GetSourceQuotationMap(IEnumerable<Quotation> quotations)
        {
            Dictionary<Source, List<Quotation>> SourceQuotationMap = new Dictionary<Source, List<Quotation>>();

            foreach (Quotation Quotation in quotations)
            {
                var Source = Quotation.Source;
                if (Source != null)
                {
                    List<Quotation> Quotations = new List<Quotation>();
                    if (SourceQuotationMap.ContainsKey(Source))
                    {
                        Quotations = SourceQuotationMap[Source];
                    }
                    else
                    {
                        // The new list is stored the first time a source is seen, so later
                        // quotations of that source are added to the same list.
                        SourceQuotationMap[Source] = Quotations;
                    }
                    if (!Quotations.Contains(Quotation))
                    {
                        Quotations.Add(Quotation);
                    }
                }
            }

            return SourceQuotationMap;
        }

        /// <summary>
        /// Searches the whole medium once and maps hits back to quotations, rather than searching
        /// each quotation separately; it returns without hits when the medium is missing, the list
        /// is empty or the search yields null.
        /// </summary>
        protected void SearchQuotationContent(Source source, List<Quotation> quotations)
        {
            Medium Medium = source.Medium;
            if (Medium == null) return;
            if (quotations.Count() == 0) return;

            var searchResult = SearchContent(Medium, RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType.Normal);

            if (searchResult == null)
            {
                return;
            }

            foreach (TextSearchResult Result in searchResult)
            {
                // The hit location is converted only for the Encloses test; the hit itself keeps
                // the original Result.Location.
                RENVETIX.ElsaTia.Model.QuotationLocation.Location location = Result.Location.ToLibraryLocation();
                // A hit outside every quotation is dropped, and a hit inside overlapping
                // quotations is credited only to the first in list order, so one hit yields at
                // most one HtmlHit.
                Quotation Quote = quotations.FirstOrDefault(q => q.Location.Encloses(location));

                if (Quote != null)
                {
                    HtmlHit Hit = new HtmlHit(Quote, EntityTypeClassification.Quotation);
                    Hit.Location = Result.Location;
                    Hit.Text = Result.HitText;
                    Hit.HitType = HitType.Content;

                    Hits.Add(Hit);
                }
            }
        }
    }
}
