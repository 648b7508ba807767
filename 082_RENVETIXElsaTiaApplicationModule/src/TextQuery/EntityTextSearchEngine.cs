/*
 * Runs a configurable full-text search over a project's documents, memos, tags, quotations,
 * groups, network views, links and folders, and gathers the matches as hits. Search builds one
 * search criterion from the configured term and flags, then runs the entity phases in a fixed
 * order; each phase applies the optional creator filter and reports progress and status to the
 * work client. Name matches are found directly against the criterion and become TextHits; content
 * and comment matches go through a TextSearchAction on the entity's medium and become HtmlHits. A
 * shared Canceled flag, set when the client reports cancellation, makes the remaining items and
 * phases skip their work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.TextQuery;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
    /// <summary>
    /// Each call to Search rebuilds the hit list and the criterion, so one instance can be searched
    /// again, but the WorkUnit and SearchCriterion fields hold the state of the latest call.
    /// </summary>
    public class EntityTextSearchEngine : SearchEngine
    {
        #region Private Variables
        private readonly IBasicUiService UiService;
        /// <summary>
        /// Set by Search and passed to every TextSearchAction.Execute, so it must be assigned
        /// before any content, comment or quotation-content search runs.
        /// </summary>
        public WorkUnit WorkUnit;
        /// <summary>
        /// Built by CreateSearchCriterion at the start of Search; both the name matching and the
        /// content actions read it, so none of the phases can run before it is set.
        /// </summary>
        private SearchCriterion SearchCriterion;
        /// <summary>
        /// Copied from the configuration in the constructor; the wildcard and condition checks
        /// inspect this copy, not the live configuration.
        /// </summary>
        private readonly string SearchTerm;
        private readonly bool SearchCaseSensitive;
        /// <summary>
        /// Set once the client reports cancellation; loops keep iterating but skip their work, and
        /// later phases test it before starting.
        /// </summary>
        protected bool Canceled;
        #endregion

        #region Constructor

        public EntityTextSearchEngine(ProjectSession session, TextSearchConfiguration configuration, IBasicUiService service)
            :
        base(session, configuration)           
        {
            SearchTerm = configuration.SearchTerm;
            SearchCaseSensitive = configuration.IsCaseSensitiveChecked;
            UiService = service;
        }
        #endregion

        #region Search

        /// <summary>
        /// The phases run in a fixed order, and within each one an entity may add name, content and
        /// comment hits; the combined list is sorted at the end, so the phase order does not decide
        /// the final order of the hits.
        /// </summary>
        public override IEnumerable<Hit> Search(AsyncWorkUnit wu)
        {
            Hits = new List<Hit>();
            // The criterion has to exist before any phase runs, because SearchName and
            // SearchContent use it without checking it for null.
            CreateSearchCriterion();
            WorkUnit = wu;
            IWorkClient client = wu.AsyncClient;
            client.IsCancelEnabled = true;
            client.IsProgressVisible = true;
            SearchDocuments(client);

            if (!Canceled)
                SearchMemos(client);

            if (!Canceled)
                SearchTags(client);

            if (!Canceled)
                SearchQuotations(client);

            if (!Canceled)
                SearchDocumentGroups(client);

            if (!Canceled)
                SearchMemoGroups(client);

            if (!Canceled)
                SearchTagGroups(client);

            if (!Canceled)
                SearchNetworkViewGroups(client);

            // This call has no guard here, but SearchNetworkViews tests Canceled itself, so a
            // cancelled search still skips it.
            SearchNetworkViews(client);

            if (!Canceled)
                SearchCodeLinks(client);

            if (!Canceled)
                SearchHyperLinks(client);

            if (!Canceled)
                SearchFolders(client);


            // The hits are sorted with HitComparer after all phases, so the result order comes
            // from the comparer, not from the order in which the phases ran.
            Hits.Sort(new HitComparer());

            return Hits;
        }
        #endregion

        #region Private functionality

        /// <summary>
        /// Documents may get content, name and comment hits; content search is tried only when
        /// CanSearchDocumentContent allows it for that document.
        /// </summary>
        private void SearchDocuments(IWorkClient client)
        { 
            if (Configuration.Documents)
            {
                // The optional creator filter is a lazy Where, so the Count for the progress range
                // and the foreach each enumerate the filtered sequence.
                var documents = Documents;
                if (Configuration.Author != null)
                {
                    documents = documents.Where(d => d.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Documents.UiString();
                // Starts the progress at zero over the filtered document count; each visited
                // document then advances it by one.
                client.SetProgress(0, documents.Count(), 0);

                foreach (Document document in documents)
                {
                    if (!Canceled)
                    {
                        client.SetProgress(client.ProgressValue + 1);

                        if (Configuration.Content)
                        {
                            if (CanSearchDocumentContent(document))
                            {
                                SearchContent(document, document.Medium, EntityTypeClassification.Document,
                                              HitType.Content);
                            }
                        }

                        if (Configuration.Name)
                        {
                            SearchName(document,EntityTypeClassification.Document);
                        }

                        if (Configuration.Comment)
                        {
                            SearchCommentary(document, EntityTypeClassification.Document);
                        }

                    }
                    // Cancellation is checked after each document, so the document in progress
                    // finishes before later ones are skipped.
                    if (client.IsCanceled)
                        Canceled = true;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as SearchDocuments, but memo content is always searched when
        /// Content is enabled, with no per-memo capability check.
        /// </summary>
        private void SearchMemos(IWorkClient client)
        {
            if (Configuration.Memos)
            {
                var memos = Memos;
                if (Configuration.Author != null)
                {
                    memos = memos.Where(m => m.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Memos.UiString();
                client.SetProgress(0, memos.Count(), 0);
                foreach (Memo memo in memos)
                {
                    if (!Canceled)
                    {
                        client.SetProgress(client.ProgressValue + 1);

                        if (Configuration.Content)
                        {
                            SearchContent(memo, memo.Medium, EntityTypeClassification.Memo, HitType.Content);
                        }

                        if (Configuration.Name)
                        {
                            SearchName(memo, EntityTypeClassification.Memo);
                        }

                        if (Configuration.Comment)
                        {
                            SearchCommentary(memo, EntityTypeClassification.Memo);
                        }                        
                    }
                    if (client.IsCanceled)
                        Canceled = true;
                }
            }
        }

        /// <summary>
        /// Has two passes: content matches inside quotation ranges are found by searching each
        /// source's text, and then every quotation's display name and comment are searched on their
        /// own.
        /// </summary>
        protected virtual void SearchQuotations(IWorkClient client)
        {
            if (Configuration.Quotations)
            {
                if (Configuration.Content && !Canceled)
                {
                    client.StatusText = UiStrings.Global__Search_Quotation_Content.UiString();

                    IEnumerable<Source> sources;
                    // With no entity set, every filtered document and every memo is a candidate
                    // source; otherwise the sources come from the quotations in scope.
                    if (Entities==null)
                    {
                        // Union drops duplicate sources, so a source in both sequences is searched
                        // only once.
                        sources = Session.Project.FilteredDocuments.Cast<Source>().Union(Memos);
                    }
                    else
                    {
                        sources = GetSourcesForQuotations(Quotations);
                    }

                    if (Configuration.Author != null)
                    {
                        sources = sources.Where(d => d.Creator == Author);
                    }
                    client.SetProgress(0, sources.Count(), 0);
                    foreach (var source in sources)
                    {
                        if (!Canceled)
                        {
                            client.SetProgress(client.ProgressValue + 1);
                            if (CanSearchQuotationContent(source))
                            {
                                SearchQuotationContent(source);
                            }
                        }
                        if (client.IsCanceled)
                            Canceled = true;
                    }
                }

                // This pass runs even when Content is off, so quotation names and comments can
                // match without any text search of the sources.
                if (!Canceled)
                {
                    IEnumerable<Quotation> quotations = Session.Project.AllQueryElements;
                    if (Configuration.Author != null)
                    {
                        quotations = quotations.Where(q => q.Creator == Author);
                    }

                    client.StatusText = UiStrings.Global__Search_Quotations.UiString();
                    
                    client.SetProgress(0, quotations.Count(), 0);
                    foreach (Quotation quotation in quotations)
                    {
                        if (!Canceled)
                        {
                            client.SetProgress(client.ProgressValue + 1);
                            
                            if (Configuration.Name)
                            {
                                // Quotations are matched on DisplayName, not Name, so the hit text
                                // and its range refer to the shown label.
                                this.SearchName(quotation, quotation.DisplayName, EntityTypeClassification.Quotation);
                            }

                            if (Configuration.Comment)
                            {
                                SearchCommentary(quotation, EntityTypeClassification.Quotation);
                            }
                            
                            if (client.IsCanceled)
                                Canceled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tags, network views, groups and folders share SearchNameAndComment, so they only ever
        /// produce name and comment hits, never content hits.
        /// </summary>
        protected virtual void SearchTags(IWorkClient client)
        {
            if (Configuration.Tags && !Canceled)
            {
                var tags = Tags;
                if (Configuration.Author != null)
                {
                    tags = tags.Where(t => t.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Codes.UiString();
                client.SetProgress(0, tags.Count(), 0);
                this.SearchNameAndComment(tags, EntityTypeClassification.Tag, client);
            }
        }

        private void SearchNetworkViews(IWorkClient client)
        {
            if (Configuration.NetworkViews && !Canceled)
            {
                var networkViews = NetworkViews;
                if (Configuration.Author != null)
                {
                    networkViews = networkViews.Where(v => v.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Networks.UiString();
                client.SetProgress(0, networkViews.Count(), 0);
                this.SearchNameAndComment(networkViews, EntityTypeClassification.NetworkView, client);
            }
        }

        protected virtual void SearchDocumentGroups(IWorkClient client)
        {
            if (Configuration.DocumentGroups && !Canceled)
            {
                var documentGroups = DocumentGroups;
                if (Configuration.Author != null)
                {
                    documentGroups = documentGroups.Where(g => g.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Document_Groups.UiString();
                client.SetProgress(0, documentGroups.Count(), 0);
                this.SearchNameAndComment(documentGroups, EntityTypeClassification.DocumentGroup, client);
            }
        }

        private void SearchMemoGroups(IWorkClient client)
        {
            if (Configuration.MemoGroups && !Canceled)
            {
                var memoGroups = MemoGroups;
                if (Configuration.Author != null)
                {
                    memoGroups = memoGroups.Where(g => g.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Memo_Groups.UiString();
                client.SetProgress(0, memoGroups.Count(), 0);
                this.SearchNameAndComment(memoGroups, EntityTypeClassification.MemoGroup, client);
            }
        }

        protected virtual void SearchTagGroups(IWorkClient client)
        {
            if (Configuration.TagGroups && !Canceled)
            {
                var tagGroups = TagGroups;
                if (Configuration.Author != null)
                {
                    tagGroups = tagGroups.Where(g => g.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Code_Groups.UiString();
                client.SetProgress(0, tagGroups.Count(), 0);
                this.SearchNameAndComment(tagGroups, EntityTypeClassification.TagGroup, client);
            }
        }

        private void SearchNetworkViewGroups(IWorkClient client)
        {
            if (Configuration.NetworkGroups && !Canceled)
            {
                var groups = NetworkViewsGroups;
                if (Configuration.Author != null)
                {
                    groups = groups.Where(g => g.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Network_Groups.UiString();
                client.SetProgress(0, groups.Count(), 0);
                this.SearchNameAndComment(groups, EntityTypeClassification.NetworkViewGroup, client);
            }
        }

        private void SearchCodeLinks(IWorkClient client)
        {
            if (Configuration.CodeLinks && !Canceled)
            {
                var codeLinks = CodeLinks;
                if (Configuration.Author != null)
                {
                    codeLinks = codeLinks.Where(l => l.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Code_Links.UiString();
                client.SetProgress(0, codeLinks.Count(), 0);
                this.SearchLinkNameAndComment(codeLinks, EntityTypeClassification.CodeLink, client);
            }
        }

        private void SearchHyperLinks(IWorkClient client)
        {
            if (Configuration.HyperLinks && !Canceled)
            {
                var hyperLinks = HyperLinks;
                if (Configuration.Author != null)
                {
                    hyperLinks = hyperLinks.Where(l => l.Creator == Author);
                }

                client.StatusText = UiStrings.Global__Search_Hyperlinks.UiString();
                client.SetProgress(0, hyperLinks.Count(), 0);
                this.SearchLinkNameAndComment(hyperLinks, EntityTypeClassification.HyperLink, client);
            }
        }

        private void SearchFolders(IWorkClient client)
        {
            if (Configuration.Folders && !Canceled)
            {
                var folders = Folders;
                if (Configuration.Author != null)
                {
                    folders = folders.Where(f => f.Creator == Author);
                }

                // The filtered folders are materialised once, so the four content-type passes
                // below share the same list and the creator filter is not evaluated again for each
                // pass.
                var allFolders = folders.ToList();

                client.StatusText = UiStrings.Global__Folders.UiString();
                client.SetProgress(0, allFolders.Count, 0);
                this.SearchFoldersByContentType(allFolders, EntityType.DocumentFolder, EntityTypeClassification.DocumentFolder, client);
                this.SearchFoldersByContentType(allFolders, EntityType.MemoFolder, EntityTypeClassification.MemoFolder, client);
                this.SearchFoldersByContentType(allFolders, EntityType.TagFolder, EntityTypeClassification.TagFolder, client);
                this.SearchFoldersByContentType(allFolders, EntityType.NetworkViewFolder, EntityTypeClassification.NetworkViewFolder, client);
            }
        }

        /// <summary>
        /// Only folders whose ContentType equals the given type are searched, and they are tagged
        /// with the matching classification, such as DocumentFolder for EntityType.DocumentFolder.
        /// </summary>
        private void SearchFoldersByContentType(List<Folder> allFolders, EntityType contentType, EntityTypeClassification classification, IWorkClient client)
        {
            var folders = allFolders.Where(f => f.ContentType == contentType);
            this.SearchNameAndComment(folders, classification, client);
        }

        /// <summary>
        /// Progress advances by one for each entity, on top of whatever range the caller set before
        /// calling this method.
        /// </summary>
        protected void SearchNameAndComment(IEnumerable<Entity> entities, EntityTypeClassification classification, IWorkClient client)
        {
            foreach (var entity in entities)
            {
                if (!Canceled)
                {
                    client.SetProgress(client.ProgressValue + 1);

                    if (Configuration.Name)
                    {
                        this.SearchName(entity, classification);
                    }

                    if (Configuration.Comment)
                    {
                        this.SearchCommentary(entity, classification);
                    }
                }
                if (client.IsCanceled)
                    Canceled = true;
            }
        }

        /// <summary>
        /// Links have no usable plain name, so a display string built by GetLinkName is matched
        /// instead; an entity that is not a Link gets the undefined label as its name.
        /// </summary>
        private void SearchLinkNameAndComment(IEnumerable<Entity> entities, EntityTypeClassification classification, IWorkClient client)
        {
            foreach (var entity in entities)
            {
                if (!Canceled)
                {
                    client.SetProgress(client.ProgressValue + 1);
                    
                    if (Configuration.Name)
                    {
                        var name = GetLinkName(entity as Link, classification);
                        this.SearchName(entity, name, classification);
                    }

                    if (Configuration.Comment)
                    {
                        this.SearchCommentary(entity, classification);
                    }
                }

                if (client.IsCanceled)
                    Canceled = true;
            }
        }

        /// <summary>
        /// Documents are searched only when WordCountHelper says it can give their text; subclasses
        /// can override this rule.
        /// </summary>
        protected virtual bool CanSearchDocumentContent(Document document)
        {
            return WordCountHelper.CanProvideText(document);
        }

        /// <summary>
        /// Memos always qualify; a document qualifies only when it is a text or survey document,
        /// and any other source type is refused.
        /// </summary>
        protected virtual bool CanSearchQuotationContent(Source source)
        {
            if (source is Memo)
            {
                return true;
            }

            var document = source as Document;

            return document != null && (document.IsTextDocument || document.IsSurveyDocument);
        }

        /// <summary>
        /// Each TextSearchResult becomes one HtmlHit that carries the result's location and text; a
        /// null result set adds no hits.
        /// </summary>
        protected void SearchContent(Entity entity, Medium medium, EntityTypeClassification classification, HitType contentType)
        {
            var results = SearchContent(medium);
            
            if (results != null)
            {
                foreach (TextSearchResult textSearchResult in results)
                {
                    var hit = new HtmlHit(entity, classification);
                    hit.HitType = contentType;
                    hit.Location = textSearchResult.Location;
                    hit.Text = textSearchResult.HitText;
                    Hits.Add(hit);
                }
            }
        }

        /// <summary>
        /// Chooses the enumeration type: SearchTermLength is used only for word search with a '*'
        /// or '?' in the term; grep, non-word search and word search without wildcards all use
        /// FixedLength.
        /// </summary>
        protected IEnumerable<TextSearchResult> SearchContent(Medium medium)
        {
            new TextSearchAction(Session, medium, SearchCriterion);
            if (Configuration.UseGrep)
            {
                return SearchContent(medium, TextEnumerationType.FixedLength);
            }

            if (!Configuration.SearchWords)
            {
                return SearchContent(medium, TextEnumerationType.FixedLength);
            }

            if (SearchWithWildCards())
            {
                return SearchContent(medium, TextEnumerationType.SearchTermLength);
            }

            return SearchContent(medium, TextEnumerationType.FixedLength);
        }

        /// <summary>
        /// Runs one TextSearchAction on the medium with the shared criterion, under the current
        /// WorkUnit.
        /// </summary>
        protected IEnumerable<TextSearchResult> SearchContent(Medium medium, TextEnumerationType enumerationType)
        {
            TextSearchAction action = new TextSearchAction(Session, medium, SearchCriterion);
            action.EnumerationType = enumerationType;
            return action.Execute(WorkUnit);
        }

        /// <summary>
        /// Entities without a comment, or with a comment that has no medium, add no comment hits.
        /// </summary>
        protected void SearchCommentary(Entity entity, EntityTypeClassification classification)
        {
            var medium = entity.Comment?.Medium;
            if (medium != null)
            {
                SearchContent(entity, medium, classification, HitType.Comment);
            }
        }

        protected void SearchName(Entity entity, EntityTypeClassification classification)
        {
            this.SearchName(entity, entity.Name, classification);
        }

        /// <summary>
        /// Null or empty names return at once. Otherwise each matched range becomes a TextHit whose
        /// text is split into the parts before, inside and after the match.
        /// </summary>
        protected void SearchName(Entity entity, string name, EntityTypeClassification classification)
        {
            if (String.IsNullOrEmpty(name))
                return;

            IEnumerable<Range> ranges = null;

            // In word search with wildcards, each word of the name is matched on its own and the
            // whole word's range is kept. For example, with the term "colo*r", the name "red
            // colour" keeps the range of "colour" only.
            if (Configuration.SearchWords && SearchWithWildCards())
            {
                List<Range> wordRanges = new List<Range>();
                foreach (var range in TextSplitter.GetWords(name, true))
                {
                    PlainTextSegment plainTextSegment 
                        = new PlainTextSegment(name.Substring(range.Start, range.Length));
                    if (SearchCriterion.Match(plainTextSegment).Count() > 0)
                        wordRanges.Add(range);
                }
                ranges = wordRanges;
            }
            else
            {
                // In every other mode the criterion is run once over the full name, and the ranges
                // it returns are used as they are.
                PlainTextSegment plainTextSegment = new PlainTextSegment(name);
                ranges = SearchCriterion.Match(plainTextSegment);
            }
            
            foreach (Range range in ranges)
            {
                TextHit hit = new TextHit(entity, classification);
                hit.HitType = HitType.Name;
                hit.Range = range;
                // Math.Max clamps a negative range start to zero before the hit text is cut out.
                hit.Text = CreateHitText(name, Math.Max(0, range.Start), range.End);
                // CreateHitText returns null when the start lies past the end of the name, and
                // such ranges add no hit.
                if (hit.Text!=null)
                {
                    Hits.Add(hit);
                }
            }
        }

        /// <summary>
        /// Searches the whole medium once and keeps only results that fall inside a quotation. Each
        /// hit is attached to the first quotation, in layer order, whose location encloses the
        /// match; matches outside every quotation are dropped.
        /// </summary>
        protected void SearchQuotationContent(Source source)
        {
            var medium = source.Medium;
            if (medium == null)
                return;

            var quotations = new List<Quotation>();
            foreach (var layer in source.Layers)
                foreach (var q in layer.Quotations)
                quotations.Add(q);

            // A source with no quotations is skipped before its text is searched, because no
            // result could be attached to a quotation.
            if (quotations.Count() == 0)
                return;

            var results = SearchContent(medium);
            if (results == null)
                return;

            foreach (TextSearchResult result in results)
            {
                // The result location is converted with ToLibraryLocation so it can be compared
                // with the quotation locations through Encloses.
                var matchedLocation = result.Location.ToLibraryLocation();
                var quotation = quotations.FirstOrDefault(q => q.Location.Encloses(matchedLocation));
                if (quotation != null)
                {
                    HtmlHit hit = new HtmlHit(quotation, EntityTypeClassification.Quotation);
                    hit.Location = result.Location;
                    hit.Text = result.HitText;
                    hit.HitType = HitType.Content;
                    Hits.Add(hit);
                }
            }
        }

        /// <summary>
        /// The checks run in priority order: UseGrep wins over SearchWords, which wins over the '|'
        /// test. For example, "apple|pear" with both flags off gives an ExpressionSearchCriterion,
        /// while the same term with SearchWords on gives a WordSearchCriterion.
        /// </summary>
        private void CreateSearchCriterion()
        {
            if (Configuration.UseGrep)
            {
                this.SearchCriterion = new RegularExpressionSearchCriterion(SearchTerm, Configuration.CaseSensitive);
            }
            else
            {
                if (Configuration.SearchWords)
                {
                    this.SearchCriterion = new WordSearchCriterion(SearchTerm, Configuration.CaseSensitive);
                }
                else
                {
                    if (SearchWithCondition())
                    {
                        this.SearchCriterion = new ExpressionSearchCriterion(SearchTerm, Configuration.CaseSensitive);
                    }
                    else
                    {
                        this.SearchCriterion = new TextSearchCriterion(SearchTerm, Configuration.CaseSensitive);
                    }
                }
            }
        }

        /// <summary>
        /// True when the term holds a '*' or '?' anywhere, so "te?t" and "test*" both count as
        /// wildcard terms.
        /// </summary>
        private bool SearchWithWildCards()
        {
            return SearchTerm.Contains('*') || SearchTerm.Contains('?');
        }

        /// <summary>
        /// A '|' anywhere in the term chooses the expression criterion, but only in the plain text
        /// mode, where grep and word search are both off.
        /// </summary>
        private bool SearchWithCondition()
        {
            return SearchTerm.Contains('|');
        }
        
        /// <summary>
        /// Treats end as an inclusive index. For "Hello world" with start 6 and end 10: before is
        /// "Hello ", hit is "world" and the trailing part is empty. With end 11 or more, the hit
        /// runs to the end of the text and the trailing part stays empty.
        /// </summary>
        private HitText CreateHitText(string text, int start, int end)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            if (start >= text.Length)
            {
                return null;
            }

            string hit = string.Empty;
            string extendedHit = string.Empty;
            string before = start==0 ? string.Empty : text.Substring(0, start);
            if (end >= text.Length)
            {                       
                hit = text.Substring(start);
            }
            else
            {
                hit = text.Substring(start, end - start + 1);
                extendedHit = end >= text.Length? string.Empty : text.Substring(end + 1, text.Length - end - 1);
            }

            return new HitText(before, hit,extendedHit);
        }
        
        /// <summary>
        /// Code links are shown as "source &lt;relation&gt; target" using entity names, and become
        /// the undefined label if either end is null. Other links use the quotations' short
        /// references, and any end that is not a Quotation shows as the undefined label.
        /// </summary>
        private string GetLinkName(Link link, EntityTypeClassification classification)
        {
            var undefined = UiStrings.Global__NN.UiString();
            if (link==null)
                return undefined;

            if (classification == EntityTypeClassification.CodeLink)
            {
                if (link.Source==null || link.Target==null)
                  return undefined;
                
                return string.Format("{0} <{1}> {2}".NlsNeutral(), link.Source.Name, link.RelationType.Name, link.Target.Name);
            }

            var sourceQuotation = link.Source as Quotation;
            var targetQuotation = link.Target as Quotation;
                
            var source = sourceQuotation != null? sourceQuotation.Format(EntityStringFormat.ShortReference) :undefined;
            var target = targetQuotation != null ? targetQuotation.Format(EntityStringFormat.ShortReference) : undefined;
            return string.Format("{0} <{1}> {2}".NlsNeutral(), source, link.RelationType.Name, target);
        }
        #endregion
    }
}
