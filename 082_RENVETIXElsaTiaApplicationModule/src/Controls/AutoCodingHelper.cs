using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// A document that auto coding steps through.
    /// </summary>
    public class AutoCodingDocument
    {
        /// <summary>
        /// The document, not yet processed.
        /// </summary>
        public AutoCodingDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        /// <summary>
        /// Set once every match of the document was shown (or coded); a processed document is not
        /// searched again.
        /// </summary>
        public bool IsProcessed { get; set; }
    }

    /// <summary>
    /// Auto coding: searches documents for the matches of an <see cref="AutoCodingSearchContext"/>
    /// and codes them with a code of the given name, either all at once or one match after the
    /// other as the user confirms them (<see cref="AutoCodingConfirmControl"/>).
    /// </summary>
    public class AutoCodingHelper
    {
        private readonly List<AutoCodingDocument> AllDocuments;

        /// <summary>
        /// The filter of the confirm window's document filter; null shows every document.
        /// </summary>
        private Predicate<object> DocumentFilter;

        private AutoCodingDocument CurrentDocument;

        /// <summary>
        /// Auto coding of <paramref name="documents"/>, in their order.
        /// </summary>
        public AutoCodingHelper(IEnumerable<Document> documents, AutoCodingSearchContext searchContext, ProjectUiSession session)
        {
            Contract.RequiresNotNull(searchContext, nameof(searchContext));
            Contract.RequiresNotNull(session, nameof(session));

            AllDocuments = (documents ?? Enumerable.Empty<Document>()).Distinct().Select(d => new AutoCodingDocument(d)).ToList();
            SearchContext = searchContext;
            Session = session;
            ManualLocations = new List<Location>();
        }

        public ProjectUiSession Session { get; }

        public AutoCodingSearchContext SearchContext { get; }

        /// <summary>
        /// The documents that pass the document filter, in order.
        /// </summary>
        public IEnumerable<AutoCodingDocument> Documents => AllDocuments.Where(d => DocumentFilter == null || DocumentFilter(d.Document)).ToList();

        /// <summary>
        /// The index in <see cref="Documents"/> of the document whose matches are confirmed now;
        /// equal to the count when no document has matches left.
        /// </summary>
        public int CurrentDocumentIndex { get; private set; }

        /// <summary>
        /// The matches of the current document, to be confirmed one by one.
        /// </summary>
        public IEnumerable<Location> ManualLocations { get; private set; }

        /// <summary>
        /// The first document, not processed yet, that has matches; it becomes the current document
        /// and its matches the <see cref="ManualLocations"/>. Documents without matches are marked
        /// processed on the way. Null when no document has matches left.
        /// </summary>
        public AutoCodingDocument FindDocumentWithMatches(IBasicUiService uiService)
        {
            var documents = Documents.ToList();
            for (int i = 0; i < documents.Count; i++)
            {
                var document = documents[i];
                if (document.IsProcessed)
                {
                    continue;
                }

                var locations = FindMatches(document.Document, uiService);
                if (locations.Count > 0)
                {
                    CurrentDocument = document;
                    CurrentDocumentIndex = i;
                    ManualLocations = locations;
                    return document;
                }
                document.IsProcessed = true;
            }

            CurrentDocument = null;
            CurrentDocumentIndex = documents.Count;
            ManualLocations = new List<Location>();
            return null;
        }

        /// <summary>
        /// Codes one location of the document.
        /// </summary>
        public void CreateCoding(Document document, Location location, IBasicUiService uiService, string codeName)
        {
            CreateCodings(document, new[] { location }, uiService, codeName);
        }

        /// <summary>
        /// Codes the locations of the document, in one undoable step.
        /// </summary>
        public void CreateCodings(Document document, IEnumerable<Location> locations, IBasicUiService uiService, string codeName)
        {
            var list = locations.Where(l => l != null).ToList();
            if (document == null || list.Count == 0 || string.IsNullOrEmpty(codeName))
            {
                return;
            }

            uiService.ExecuteWork(true, UiStrings.Global__Apply_Codes.UiString(), workUnit =>
            {
                Code(document, list, codeName, workUnit);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        /// <summary>
        /// Codes every match of every document without asking, in one undoable step.
        /// </summary>
        public void CreateCodings(IBasicUiService uiService, string codeName)
        {
            CodeDocuments(Documents.ToList(), uiService, codeName);
        }

        /// <summary>
        /// Ends a confirmation: the current document is done, and every match of
        /// <paramref name="documents"/> (null: of the documents after the current one that are not
        /// processed) is coded without asking.
        /// </summary>
        public void FinishAutoCoding(IBasicUiService uiService, string codeName, IEnumerable<AutoCodingDocument> documents)
        {
            if (CurrentDocument != null)
            {
                CurrentDocument.IsProcessed = true;
            }

            var remaining = (documents ?? Documents.Skip(CurrentDocumentIndex + 1)).Where(d => !d.IsProcessed).ToList();
            CodeDocuments(remaining, uiService, codeName);
            foreach (var document in remaining)
            {
                document.IsProcessed = true;
            }
        }

        /// <summary>
        /// Follows the project's documents: removed documents leave the auto coding; the current
        /// document is searched again, or, if it was removed, the next document with matches becomes
        /// current.
        /// </summary>
        public void DocumentsCollectionChanged(IEnumerable<Document> projectDocuments, IBasicUiService uiService)
        {
            var present = new HashSet<Document>(projectDocuments ?? Enumerable.Empty<Document>());
            AllDocuments.RemoveAll(d => !present.Contains(d.Document));

            if (CurrentDocument != null && AllDocuments.Contains(CurrentDocument) && !CurrentDocument.IsProcessed)
            {
                CurrentDocumentIndex = Documents.ToList().IndexOf(CurrentDocument);
                if (CurrentDocumentIndex >= 0)
                {
                    ManualLocations = FindMatches(CurrentDocument.Document, uiService);
                    return;
                }
            }

            FindDocumentWithMatches(uiService);
        }

        /// <summary>
        /// Applies the document filter; the index of the current document follows it.
        /// </summary>
        public void FilterModelChanged(Predicate<object> predicate)
        {
            DocumentFilter = predicate;
            var documents = Documents.ToList();
            var index = CurrentDocument == null ? -1 : documents.IndexOf(CurrentDocument);
            CurrentDocumentIndex = index >= 0 ? index : documents.Count(d => d.IsProcessed);
        }

        private void CodeDocuments(List<AutoCodingDocument> documents, IBasicUiService uiService, string codeName)
        {
            if (documents.Count == 0 || string.IsNullOrEmpty(codeName))
            {
                return;
            }

            var criterion = CreateSearchCriterion();
            uiService.ExecuteWork(true, UiStrings.Global__Apply_Codes.UiString(), workUnit =>
            {
                foreach (var document in documents)
                {
                    var locations = Search(document.Document, criterion, workUnit);
                    Code(document.Document, locations, codeName, workUnit);
                }
                return WorkUnit.WorkOutcome.Success;
            });
        }

        private List<Location> FindMatches(Document document, IBasicUiService uiService)
        {
            var criterion = CreateSearchCriterion();
            var result = new List<Location>();
            uiService.ExecuteWorkTransactionless(true, UiStrings.Global__Text_Search.UiString(), workUnit =>
            {
                result = Search(document, criterion, workUnit);
                return WorkUnit.WorkOutcome.Success;
            });
            return result;
        }

        private List<Location> Search(Document document, SearchCriterion criterion, AsyncWorkUnit workUnit)
        {
            if (document?.Medium == null)
            {
                return new List<Location>();
            }

            var action = new TextualContentSearchAction(Session, document.Medium, criterion)
            {
                ExpansionType = SearchContext.ExpansionType,
                EnumerationType = SearchContext.TextEnumerationType
            };
            return (action.Execute(workUnit) ?? Enumerable.Empty<ILocation>()).OfType<Location>().ToList();
        }

        private void Code(Document document, List<Location> locations, string codeName, AsyncWorkUnit workUnit)
        {
            var layer = document.ActiveLayer();
            foreach (var location in locations)
            {
                TextualContentIteratorService.Parameters parameters = default;
                parameters.Medium = document.Medium;
                parameters.LimitingLocation = location;
                var iterator = TextualContentIteratorService.Execute(Session, parameters).Result;

                CreateCodingAction.CodingAction(Session, new CreateCodingParameters(layer, location, iterator), new[] { codeName }, false).Execute(workUnit);
            }
        }

        private SearchCriterion CreateSearchCriterion()
        {
            var caseSensitive = !SearchContext.IgnoreCase;
            var term = SearchContext.SearchTerm ?? string.Empty;
            switch (SearchContext.SearchExpressionType)
            {
                case SearchExpressionType.Word:
                    return new WordSearchCriterion(term, caseSensitive);
                case SearchExpressionType.Expression:
                    return new ExpressionSearchCriterion(term, caseSensitive);
                case SearchExpressionType.RegularExpression:
                    return new RegularExpressionSearchCriterion(term, caseSensitive);
                default:
                    return new TextSearchCriterion(term, caseSensitive);
            }
        }
    }
}
