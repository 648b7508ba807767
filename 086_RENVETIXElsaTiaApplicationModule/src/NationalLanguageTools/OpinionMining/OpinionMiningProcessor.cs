/*
 * Gathers the text of the chosen documents, memos or tag-linked quotations and runs the opinion
 * mining service on it inside an async work unit. Process first empties the shared
 * OpinionMiningParameter dictionary. CollectParameters then fills it with one valid parameter per
 * entity Id, according to the scope classification. GetOpinionMining sends the resulting
 * Id-to-content map to OpinionMiningService.Execute. Cancellation, which is checked per item and
 * after the service call, and any service exception both empty the dictionary and set Canceled
 * through ResetProperties; Process then returns null, as it also does when nothing was collected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Reflection.Metadata.Ecma335;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    public class OpinionMiningProcessor
    {
        /// <summary>
        /// Keyed by document, memo or quotation Id. It is null until Process or ResetProperties
        /// assigns it, so CollectParameters must not run before one of them.
        /// </summary>
        public Dictionary<Guid, OpinionMiningParameter> OpinionMiningParameter { get; private set; }
        ScopeClassification Classification;
        readonly IReadOnlyCollection<Entity> Entities;
        ProjectUiSession Session;
        /// <summary>
        /// Set to true only by ResetProperties, on cancellation or on a service exception; nothing
        /// in this class sets it back to false.
        /// </summary>
        public bool Canceled = false;

        public OpinionMiningProcessor(ProjectUiSession session, ScopeClassification classification, IReadOnlyCollection<Entity> entites)
        {
            Session = session;
            Entities = entites;
            Classification = classification;
        }

        public IReadOnlyCollection<OpinionMiningResult> Process(AsyncWorkUnit wu)
        {
            wu.AsyncClient.StatusText = UiStrings.OpinionMiningProcessor__Read_content.UiString();

            // Must exist before CollectParameters runs, because that method writes into it through
            // the indexer.
            OpinionMiningParameter = [];


            // Collect all parameters
            CollectParameters(wu);
            // If no entity yields a valid parameter, or the classification matches no branch, the
            // result is null rather than an empty collection.
            if (OpinionMiningParameter.Any())
            {
               return GetOpinionMining(OpinionMiningParameter, wu);
            }
            else
            {
                OpinionMiningParameter = [];
                return null;
            }
        }

        private IReadOnlyCollection<OpinionMiningResult> GetOpinionMining(Dictionary<Guid, OpinionMiningParameter> opinionMiningParameters, AsyncWorkUnit wu)
        {
            wu.AsyncClient.StatusText = UiStrings.OpinionMiningProcessor__Determine_Opinion_Mining_Terms.UiString();

            // The service always receives an en-US culture, whatever the user interface culture
            // is.
            var cultureInfo = new CultureInfo("en-US".NlsNeutral(), true);
            var quotations = new Dictionary<Guid, string>();
            foreach (KeyValuePair<Guid, OpinionMiningParameter> entry in opinionMiningParameters)
            {
                // Only each parameter's Content text is passed on, under the same Id key as in the
                // dictionary.
                quotations[entry.Key] = entry.Value.Content;
            }

            IReadOnlyCollection<OpinionMiningResult> result = null;

            var parameter = new OpinionMiningParameters(quotations) { WorkClient = wu.AsyncClient };
            parameter.CultureInfo = cultureInfo;

            try
            {
                 // If the service throws, the exception is not rethrown: result stays null, and
                 // the processor is marked as canceled.
                 result = RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices.OpinionMiningService.Execute(parameter);
            }
            catch (Exception)
            {
                ResetProperties();
            }

            // Cancellation is checked again after the service returns, so a canceled run returns
            // null even when a result was produced.
            if (wu.AsyncClient.IsCanceled)
            {
                ResetProperties();
                return null;
            }

            return result;
        }

        public void CollectParameters(AsyncWorkUnit wu)
        {
            // Progress is reported only in the document and memo branches; the group and tag
            // branches never call SetProgress.
            double progressCount = 0;

            // Each classification takes only entities of one type through OfType, so entities of
            // any other type in the list are ignored.
            if (Classification == ScopeClassification.Document)
            {
                var docs = Entities.OfType<Document>().ToList();
                wu.AsyncClient.SetProgress(0, docs.Count, progressCount);
                foreach (var doc in docs)
                {
                    var source = new OpinionMiningParameter(doc, Session);

                    // Progress advances before the validity check, so invalid items still count;
                    // for example, 3 documents with 1 invalid reach a progress of 3 of 3.
                    wu.AsyncClient.SetProgress(++progressCount);
                    if (source.IsValid)
                    {
                        // The indexer overwrites on a repeated Id instead of throwing, so a
                        // duplicate entity keeps the last parameter built for it.
                        this.OpinionMiningParameter[doc.Id] = source;
                    }

                    // Cancellation is checked after each item; returning here leaves the
                    // dictionary empty and Canceled set.
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return;
                    }
                }
            }
            else if (Classification == ScopeClassification.DocumentGroups)
            {
                // DocumentsInGroups lists a document that belongs to several groups only once.
                var documentGroups = Entities.OfType<DocumentGroup>().ToList();

                foreach (var document in DocumentsInGroups(documentGroups))
                {
                    var source = new OpinionMiningParameter(document, Session);
                    if (source.IsValid)
                    {
                        this.OpinionMiningParameter[document.Id] = source;
                    }
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return;
                    }
                }
            }
            else if (Classification == ScopeClassification.Tags)
            {
                var tags = Entities.OfType<Tag>().ToList();

                foreach (var tag in tags)
                {
                    foreach (var quotation in GetQuotations(tag))
                    {
                        if (IsTextQuotation(quotation))
                        {
                            // A quotation already collected through an earlier tag is skipped. A
                            // quotation that was invalid was never stored, so it is built again if
                            // another tag reaches it.
                            if (!OpinionMiningParameter.ContainsKey(quotation.Id))
                            {
                                var source = new OpinionMiningParameter(quotation, Session);
                                if (source.IsValid)
                                {
                                    this.OpinionMiningParameter[quotation.Id] = source;
                                }
                                // The cancellation check runs only for quotations that are not
                                // already in the dictionary.
                                if (wu.AsyncClient.IsCanceled)
                                {
                                    ResetProperties();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else if (Classification == ScopeClassification.TagGroups)
            {
                var tagGroups = Entities.OfType<TagGroup>().ToList();
                // TagsInGroups removes repeated tags, but quotations shared by different tags
                // still rely on the ContainsKey check.
                foreach (var tag in TagsInGroups(tagGroups))
                {
                    foreach (var quotation in GetQuotations(tag))
                    {
                        if (IsTextQuotation(quotation))
                        {
                            if (!OpinionMiningParameter.ContainsKey(quotation.Id))
                            {
                                var source = new OpinionMiningParameter(quotation, Session);
                                if (source.IsValid)
                                {
                                    this.OpinionMiningParameter[quotation.Id] = source;
                                }

                                if (wu.AsyncClient.IsCanceled)
                                {
                                    ResetProperties();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else if (Classification == ScopeClassification.Memos)
            {
                var memos = Entities.OfType<Memo>().ToList();
                wu.AsyncClient.SetProgress(0, memos.Count, progressCount);
                foreach (var memo in memos)
                {
                    var source = new OpinionMiningParameter(memo, Session);

                    wu.AsyncClient.SetProgress(++progressCount);
                    if (source.IsValid)
                    {
                        this.OpinionMiningParameter[memo.Id] = source;
                    }

                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return;
                    }
                }
            }
            else if (Classification == ScopeClassification.MemoGroups)
            {
                var memoGroups = Entities.OfType<MemoGroup>().ToList();

                foreach (var memo in MemosInGroups(memoGroups))
                {
                    var source = new OpinionMiningParameter(memo, Session);
                    if (source.IsValid)
                    {
                        this.OpinionMiningParameter[memo.Id] = source;
                    }
                    if (wu.AsyncClient.IsCanceled)
                    {
                        ResetProperties();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the dictionary with an empty one rather than clearing it, and marks the run as
        /// canceled.
        /// </summary>
        private void ResetProperties()
        {
            OpinionMiningParameter = [];
            Canceled = true;
        }

        private List<Document> DocumentsInGroups(List<DocumentGroup> documentGroups)
        {
            List<Document> documents = new List<Document>();
            foreach (var group in documentGroups)
            {
                foreach (var doc in group.AllEntries)
                {
                    // Deduplication uses List.Contains, which checks the whole list for each
                    // entry; the first-seen order is kept.
                    if (!documents.Contains(doc))
                    {
                        documents.Add(doc);
                    }
                }
            }

            return documents;
        }

        private List<Quotation> GetQuotations(Tag tag)
        {
            List<Quotation> quots = new List<Quotation>();
            // The tag is cast to IQueryContext<Quotation>, so a tag that does not implement it
            // throws InvalidCastException. Null entries and non-text quotations are dropped.
            foreach (var quotation in ((IQueryContext<Quotation>)tag).AllQueryElements)
            {
                if (quotation is not null)
                {
                    if (IsTextQuotation(quotation))
                    {
                        quots.Add(quotation);
                    }
                }
            }

            return quots;
        }


        private bool IsTextQuotation(Quotation quotation)
        {
            // Only text and PDF-text locations count; a quotation with a null location is never
            // treated as text.
            return quotation.Location != null && (quotation.Location is Model.QuotationLocation.TextLocation || quotation.Location is Model.QuotationLocation.PDFTextLocation);
        }

        private List<Tag> TagsInGroups(List<TagGroup> tagGroups)
        {
            List<Tag> tags = new List<Tag>();
            foreach (var group in tagGroups)
            {
                foreach (var tag in group.AllEntries)
                {
                    if (!tags.Contains(tag))
                    {
                        tags.Add(tag);
                    }
                }
            }

            return tags;
        }

        private List<Memo> MemosInGroups(List<MemoGroup> memoGroups)
        {
            var memoHashSet = new HashSet<Memo>();
            var memos = new List<Memo>();
            foreach (var group in memoGroups)
            {
                foreach (var memo in group.AllEntries)
                {
                    // HashSet.Add returns false for a memo already seen, which removes duplicates
                    // across groups while the list keeps the first-seen order.
                    if (memoHashSet.Add(memo))
                        memos.Add(memo);
                }
            }

            return memos;
        }
    }
}
