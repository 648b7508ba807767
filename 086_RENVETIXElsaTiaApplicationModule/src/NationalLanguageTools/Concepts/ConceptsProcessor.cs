/*
 * Collects text from the selected entities of one scope classification and runs concept analysis
 * on it. Process turns each document, memo or text quotation into a ConceptsParamter and keeps the
 * valid ones in a dictionary keyed by entity id. GetConcepts then sends only their Content to
 * ConceptService. ConceptParameters keeps that dictionary after the run, so results can be mapped
 * back to their sources. User cancellation and a failing service call both go through
 * ResetProperties: ConceptParameters is emptied, Canceled is set and null is returned.
 */
#nullable enable
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Services;
    using ConceptService = RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices.ConceptService;

    public class ConceptsProcessor
    {
        /// <summary>
        /// Null until Process runs. Afterwards it holds the valid parameters, or an empty
        /// dictionary when there was nothing to analyse, the run was cancelled or the service
        /// threw.
        /// </summary>
        public Dictionary<Guid, ConceptsParamter> ConceptParameters { get; private set; }

        private ScopeClassification Classification;
        private readonly IReadOnlyCollection<Entity> Entities;
        private readonly ProjectUiSession Session;

        /// <summary>
        /// Set by ResetProperties on cancellation and on a service exception. Nothing shown sets it
        /// back to false, so one instance reports it after any later run.
        /// </summary>
        public bool Canceled;

        public ConceptsProcessor(ProjectUiSession session, ScopeClassification classification, IReadOnlyCollection<Entity> entites)
        {
            Session = session;
            Entities = entites;
            Classification = classification;
        }

        public ConceptServiceResult? Process(AsyncWorkUnit wu)
        {
            // Only the Document, Memo and MemoGroup branches advance this counter. The group and
            // tag branches report no per-item progress.
            double progressCounter = 0;

            wu.AsyncClient.StatusText = UiStrings.ConceptsProcessor__Read_Content.UiString();

            var parameters = new Dictionary<Guid, ConceptsParamter>();

            if (Classification == ScopeClassification.Document)
            {
                var docs = Entities.OfType<Document>().ToList();
                wu.AsyncClient.SetProgress(0, docs.Count, progressCounter);
                foreach (var doc in docs)
                {
                    var par = new ConceptsParamter(doc, Session);
                    wu.AsyncClient.SetProgress(++progressCounter);
                    if(par.IsValid)
                        parameters[doc.Id] = par;
                    // Cancellation is checked after each item, so at most one more parameter is
                    // built after the request.
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return null;
                    }
                }
            }
            else if (Classification == ScopeClassification.DocumentGroup)
            {
                var docGroups = Entities.OfType<DocumentGroup>().ToList();
                // The document groups are first flattened into a duplicate-free list, so a
                // document in several groups is read once.
                foreach (var doc in DocumentsInGroups(docGroups))
                {
                    var par = new ConceptsParamter(doc, Session);
                    if (par.IsValid)
                        parameters[doc.Id] = par;
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return null;
                    }
                }
            }
            else if (Classification == ScopeClassification.Tag)
            {
                foreach (var tag in Entities.OfType<Tag>().ToList())
                {
                    // One quotation can appear under several tags. The ContainsKey test builds its
                    // parameter only the first time, and the cancel check only runs for newly
                    // built entries.
                    foreach (var quotation in GetQuotations(tag))
                    {
                        if (IsTextQuotation(quotation) && !parameters.ContainsKey(quotation.Id))
                        {
                            var par = new ConceptsParamter(quotation, Session);
                            if (par.IsValid)
                                parameters[quotation.Id] = par;
                            if (wu.AsyncClient.IsCanceled)
                            {
                                ResetProperties();
                                return null;
                            }
                        }
                    }
                }
            }
            else if (Classification == ScopeClassification.TagGroup)
            {
                var tagGroups = Entities.OfType<TagGroup>().ToList();
                // Tags shared by several tag groups are visited once because TagsInGroups removes
                // duplicates. Quotations shared by tags are still filtered by ContainsKey below.
                foreach (var tag in TagsInGroups(tagGroups))
                {
                    foreach (var quotation in GetQuotations(tag))
                    {
                        if (IsTextQuotation(quotation) && !parameters.ContainsKey(quotation.Id))
                        {
                            var par = new ConceptsParamter(quotation, Session);
                            if (par.IsValid)
                                parameters[quotation.Id] = par;
                            if (wu.AsyncClient.IsCanceled)
                            {
                                ResetProperties();
                                return null;
                            }
                        }
                    }
                }
            }
            else if (Classification == ScopeClassification.Memo)
            {
                var memos = Entities.OfType<Memo>().ToList();
                wu.AsyncClient.SetProgress(0, memos.Count, progressCounter);
                foreach (var memo in memos)
                {
                    var par = new ConceptsParamter(memo, Session);
                    wu.AsyncClient.SetProgress(++progressCounter);
                    if (par.IsValid)
                        parameters[memo.Id] = par;
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return null;
                    }
                }
            }
            else if (Classification == ScopeClassification.MemoGroup)
            {
                var memoGroups = Entities.OfType<MemoGroup>().ToList();
                // The memo list is built before progress starts, so its deduplicated count is the
                // progress maximum.
                var memos = MemosInGroups(memoGroups);
                wu.AsyncClient.SetProgress(0, memos.Count, progressCounter);
                foreach (var memo in memos)
                {
                    var par = new ConceptsParamter(memo, Session);
                    wu.AsyncClient.SetProgress(++progressCounter);
                    if (par.IsValid)
                        parameters[memo.Id] = par;
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return null;
                    }
                }
            }

            // The dictionary is empty when no entity gave a valid parameter, or when
            // Classification matched none of the branches above.
            if (parameters.Any())
            {
                ConceptParameters = parameters;
                return GetConcepts(parameters, wu);
            }
            else
            {
                ConceptParameters = new Dictionary<Guid, ConceptsParamter>();
                return null;
            }
           
        }

        private ConceptServiceResult? GetConcepts(Dictionary<Guid, ConceptsParamter> contentList, AsyncWorkUnit wu)
        {
            wu.AsyncClient.StatusText = UiStrings.Global__Determine_Concepts.UiString();

            Dictionary<Guid, string> parameters = new Dictionary<Guid, string>();

            // Only the text goes to the service. Source, quotation and range data stay in
            // ConceptParameters for building match view models later.
            foreach (var doc in contentList)
                parameters[doc.Key] = doc.Value.Content;

            ConceptServiceParameters conceptParameter = new ConceptServiceParameters(parameters)
            {
                WorkClient = wu.AsyncClient,
            };

            ConceptServiceResult? result = null;
           
            // An exception is swallowed: the state is reset, Canceled is set and result stays
            // null, so callers cannot tell a failure from a cancellation.
            try
            {
                result = ConceptService.Execute(conceptParameter);
            }
            catch (Exception) 
            {
                ResetProperties();
            }

            // WorkClient is passed to the service, so a cancel during Execute is seen here and any
            // partial result is discarded.
            if (wu.AsyncClient.IsCanceled)
            {
                ResetProperties();
                return null;
            }

            return result;
        }

        private List<Quotation> GetQuotations(Tag tag)
        {
            var quotations = new List<Quotation>();
            // Null entries and quotations that are not text-based are skipped.
            foreach (var quot in tag.AllQueryElements)
            {
                if(quot != null && IsTextQuotation(quot))
                    quotations.Add(quot);
            }
            return quotations;
        }

        private bool IsTextQuotation(Quotation quotation)
        {
            // Only text and PDF text locations count. A quotation with a null or any other
            // location is excluded from concept analysis.
            return quotation.Location is {} && (quotation.Location is Model.QuotationLocation.TextLocation || quotation.Location is Model.QuotationLocation.PDFTextLocation);
        }

        private void ResetProperties()
        {
            ConceptParameters = new Dictionary<Guid, ConceptsParamter>();
            Canceled = true;
        }


        /// <summary>
        /// List.Contains keeps the first-seen order. For example, groups {d1,d2} and {d2,d3} give
        /// [d1,d2,d3].
        /// </summary>
        private List<Document> DocumentsInGroups(List<DocumentGroup> documentGroups)
        {
            List<Document> documents = new List<Document>();
            foreach (var docG in documentGroups)
                foreach (var item in docG.AllEntries)
                    if (!documents.Contains(item))
                        documents.Add(item);
            return documents;
        }

        private List<Tag> TagsInGroups(List<TagGroup> tagGroups)
        {
            List<Tag> tags = new List<Tag>();
            foreach (var tagG in tagGroups)
                foreach (var item in tagG.AllEntries)
                    if (!tags.Contains(item))
                        tags.Add(item);
            return tags;
        }

        /// <summary>
        /// The HashSet detects duplicates, while the list keeps the first-seen order used for
        /// progress and processing.
        /// </summary>
        private List<Memo> MemosInGroups(List<MemoGroup> memoGroups)
        {
            HashSet<Memo> distinct = new HashSet<Memo>();
            List<Memo> memos = new List<Memo>();
            foreach (var memoG in memoGroups)
                foreach (var item in memoG.AllEntries)
                    if (distinct.Add(item))
                        memos.Add(item);
            return memos;
        }
    }
}
