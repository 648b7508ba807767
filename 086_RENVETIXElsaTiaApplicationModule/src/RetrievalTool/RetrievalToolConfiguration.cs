/*
 * Holds the state of one retrieval run. It stores the selected documents, tags, document groups,
 * tag groups and folders, flattened into Guid-keyed lookups, along with the search input, entity
 * recognition settings, cached PDF and survey models and the query matches. The constructor keeps
 * the original selection as an InitialContext and builds the lookups through CreateDocumentLists
 * and CreateTagLists. Reset rebuilds them from that same context. SelectedFolders must be assigned
 * before either list method runs, since both add folder contents.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Services;
using Label = RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label;
using TextBlock = System.Windows.Controls.TextBlock;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public class RetrievalToolConfiguration
    {
        #region Constructor
        public HashSet<CultureInfo> SupportedLanguages { get; set; } = new HashSet<CultureInfo>();

        /// <summary>
        /// Every document in scope, keyed by id and merged from the direct list, group entries and
        /// document folders. It is read through DocumentsForQuery and GetDocument.
        /// </summary>
        private Dictionary<Guid, Document> _AllDocuments;
        private Dictionary<Guid, Tag> _AllTags;
        /// <summary>
        /// Not filled from the selection: entries arrive only through AddQuotation, and every
        /// CreateTagLists call empties it again.
        /// </summary>
        private Dictionary<Guid, Quotation> _AllQuotations;
        private Dictionary<Document, Dictionary<int, PdfModelPage>> PDFPageMap;
        /// <summary>
        /// Text stored per id; AddContent keeps the first text for an id, and Reset replaces the
        /// whole dictionary with an empty one.
        /// </summary>
        public Dictionary<Guid, string> ContentList;
       
        public RetrievalToolConfiguration(List<Document> documents, List<DocumentGroup> documentgroups,
            List<Tag> tags, List<TagGroup> taggroups, List<Folder> folders,bool isDocumentScope)
        {
            // SelectedFolders is set here because the CreateDocumentLists and CreateTagLists calls
            // below read it to pull in folder contents; moving it after them would drop all
            // folder-scoped entities.
            IsDocumentScope = isDocumentScope;
            SelectedFolders = folders;
            // The untouched starting selection, which Reset restores and the Contains overloads
            // test against, even after the Selected lists are reassigned.
            this.InitialContext = new InitialContext(documents, documentgroups, tags, taggroups, folders);
            ContentList = new Dictionary<Guid, string>();
            _AllDocuments = new Dictionary<Guid, Document>();
            PDFPageMap =
                new Dictionary<Document, Dictionary<int, PdfModelPage>>();
                CachedPDFModels =
                new Dictionary<Document, CompactPdfDocument>();
            CachedSurveyTexts = new Dictionary<Document, SurveyAnalysisText>();
            _AllTags = new Dictionary<Guid, Tag>();
            _AllQuotations = new Dictionary<Guid, Quotation>();
            CreateDocumentLists(this.InitialContext.Documents, this.InitialContext.DocumentGroups);
            CreateTagLists(this.InitialContext.Tags, this.InitialContext.TagGroups);
            RecognizedLanguages = new List<CultureInfo>();
            SearchTerm = String.Empty;
            SearchTermDescription = new StackPanel();
            SearchContentDescription = new TextBlock();
            MachineLearningModels = new Dictionary<CultureInfo, ModelInfo>();
            SupportedLanguages = new HashSet<CultureInfo>();
            SuggestedCodeNamingStrategy = SuggestedCodeType.Both;
        }
        /// <summary>
        /// Restores the initial selection, rebuilds the lookups and clears the caches, search text
        /// and recognized languages. MachineLearningModels, SupportedLanguages, IsDocumentScope,
        /// QueryMatches and the category settings keep their current values.
        /// </summary>
        public void Reset()
        {
            ContentList = new Dictionary<Guid, string>();
            // Folders are restored first so the rebuilt lookups take folder contents from the
            // initial folders, not from the last selection.
            SelectedFolders = this.InitialContext.Folders;
            
            CreateDocumentLists(this.InitialContext.Documents, this.InitialContext.DocumentGroups);
            CreateTagLists(this.InitialContext.Tags, this.InitialContext.TagGroups);
            PDFPageMap =
                new Dictionary<Document, Dictionary<int, PdfModelPage>>();
                CachedPDFModels = new Dictionary<Document, CompactPdfDocument>();
                CachedSurveyTexts = new Dictionary<Document, SurveyAnalysisText>();
            RecognizedLanguages = new List<CultureInfo>();
            SearchTerm = String.Empty;
            SearchTermDescription = new StackPanel();
            SearchContentDescription = new TextBlock();
            SuggestedCodeNamingStrategy = SuggestedCodeType.Both;
        }
        /// <summary>
        /// Fills _AllDocuments from three sources in order: the documents passed in, the entries of
        /// each group, then documents inside folders whose content type is Document. The
        /// ContainsKey checks keep the first instance per id, so a document listed directly and
        /// also inside a group appears once. The Selected properties hold the same list references
        /// that were passed in.
        /// </summary>
        public void CreateDocumentLists(List<Document> documents, List<DocumentGroup> groups)
        {
            _AllDocuments = new Dictionary<Guid, Document>();
            SelectedDocuments = documents;
            SelectedDocumentGroups = groups;
            foreach (var document in documents)
            {
                if (!_AllDocuments.ContainsKey(document.Id))
                    _AllDocuments[document.Id] = document;
            }
            foreach (var group in groups)
            {
                // The group entries are copied with ToList before they are looped over.
                foreach (var document in group.AllEntries.ToList())
                {
                    if (!_AllDocuments.ContainsKey(document.Id))
                        _AllDocuments[document.Id] = document;
                }
            }
            // Add documents from selected folders (explicit folder scope for Documents tab)
            if (SelectedFolders != null)
            {
                // Only folders whose ContentType is Document are searched, so tag folders in the
                // same selection contribute nothing here.
                foreach (var doc in FolderEntityHelper.CollectEntities<RENVETIX.ElsaTia.Model.CoreModel.Document>(
                    SelectedFolders.Where(f => f.ContentType == RENVETIX.ElsaTia.Model.CoreModel.EntityType.Document)))
                {
                    if (!_AllDocuments.ContainsKey(doc.Id))
                        _AllDocuments[doc.Id] = doc;
                }
            }
        }
        
        /// <summary>
        /// Mirrors CreateDocumentLists for tags, using folders whose ContentType is Tag. It also
        /// resets the quotation lookup, so quotations added earlier are lost whenever the tag scope
        /// is rebuilt.
        /// </summary>
        public void CreateTagLists(List<Tag> Tags , List<TagGroup> groups)
        {
            _AllTags = new Dictionary<Guid, Tag>();
            _AllQuotations = new Dictionary<Guid, Quotation>();
            SelectedTags = Tags;
            SelectedTagGroups = groups;
            foreach (var tag in Tags)
            {
                if (!_AllTags.ContainsKey(tag.Id))
                    _AllTags[tag.Id] = tag;
            }
            foreach (var group in groups)
            {
                foreach (var tag in group.AllEntries.ToList())
                {
                    if (!_AllTags.ContainsKey(tag.Id))
                        _AllTags[tag.Id] = tag;
                }
            }
            // Add tags from selected folders (explicit folder scope for Codes tab)
            if (SelectedFolders != null)
            {
                foreach (var tag in FolderEntityHelper.CollectEntities<RENVETIX.ElsaTia.Model.CoreModel.Tag>(
                    SelectedFolders.Where(f => f.ContentType == RENVETIX.ElsaTia.Model.CoreModel.EntityType.Tag)))
                {
                    if (!_AllTags.ContainsKey(tag.Id))
                        _AllTags[tag.Id] = tag;
                }
            }
        }

        #endregion Constructor

        public InitialContext InitialContext { get; private set; }

        public List<Document> SelectedDocuments { get; set; }
        public List<Tag> SelectedTags { get; set; }
        /// <summary>
        /// Each read builds a new list, with documents ordered by Number and tags by Name, so
        /// changing the returned list does not change the lookups.
        /// </summary>
        public List<Document> DocumentsForQuery { get { return _AllDocuments.Values.OrderBy(d => d.Number).ToList(); } }
        public List<Tag> TagsForQuery { get { return _AllTags.Values.OrderBy(d => d.Name).ToList(); } }

        public List<DocumentGroup> SelectedDocumentGroups { get; set; }
        
        public List<TagGroup> SelectedTagGroups { get; set; }
        public List<RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder> SelectedFolders { get; set; }

        public List<CultureInfo> RecognizedLanguages { get; set; }
        
        public Dictionary<Document, CompactPdfDocument> CachedPDFModels { get; private set; }
        public Dictionary<Document, SurveyAnalysisText> CachedSurveyTexts { get; private set; }
        
        public PageKey SearchPageKey { get; set; }
        public RetrievalCategory RetrievalCategory { get; set; }
        public RetrievalContextType ContextType { get; set; }
        public string SearchTerm { get; set; }
        public StackPanel SearchTermDescription { get; set; }
        public TextBlock SearchContentDescription { get; set; }
        public List<EntityRecognitionResultViewModel> EntityRecognitionResults { get; set; }
        public Dictionary<Label, string> SelectedCodePrefixes { get; set; }
        public List<EntityRecognitionCategory> SelectedCategories { get; set; }
        public List<EntityRecognitionCategory> AllCategories { get; set; }
        public bool CreateCodeGroups { get; set; }
        public Dictionary<string, string> CodeCategoryMapping { get; set; }
        
        public Guid MetricGuid { get; set; }
        public List<LocationContext> QueryMatches { get; set; }
        public bool HasNewMatches { get; set; }
        
        /// <summary>
        /// Zero when no query has stored matches yet, that is, while QueryMatches is null.
        /// </summary>
        public int NumberOfHits { get { return QueryMatches == null ? 0 : QueryMatches.Count; } }
        
        public Dictionary<CultureInfo, ModelInfo> MachineLearningModels { get; set; }

        public SuggestedCodeType SuggestedCodeNamingStrategy { get; set; }
        public bool IsDocumentScope { get; set; }
        /// <summary>
        /// The first content stored for an id wins; later calls with the same id are ignored rather
        /// than overwriting it.
        /// </summary>
        public void AddContent(Guid id, string content)
        {
            if (!ContentList.ContainsKey(id))
            {
                ContentList[id] = content;
            }
        }
        /// <summary>
        /// Returns null for ids outside the current scope instead of throwing.
        /// </summary>
        public Document GetDocument(Guid id)
        {
            if (_AllDocuments.ContainsKey(id))
                return _AllDocuments[id];
            return null;
        }
        /// <summary>
        /// Keeps the first quotation registered under an id; later ones with the same id are
        /// ignored.
        /// </summary>
        public void AddQuotation(Guid quotationId, Quotation quotation)
        {
            if (!_AllQuotations.ContainsKey(quotationId))
            {
                _AllQuotations[quotationId] = quotation;
            }
        }
        public Tag GetTag(Guid id)
        {
            if (_AllTags.ContainsKey(id))
                return _AllTags[id];
            return null;
        }
        public Quotation GetQuotation(Guid id)
        {
            if (_AllQuotations.ContainsKey(id))
                return _AllQuotations[id];
            return null;
        }
        /// <summary>
        /// Lookup is by the Document instance as key; returns null when no model has been cached.
        /// Entries are added by callers through the public dictionary, since only its setter is
        /// private.
        /// </summary>
        public CompactPdfDocument GetPDFModel(Document document)
        {
            if (CachedPDFModels.ContainsKey(document))
                return CachedPDFModels[document];
            return null;
        }

        /// <summary>
        /// Unlike GetPDFModel, a null document is checked first and yields null.
        /// </summary>
        public SurveyAnalysisText GetSurveyAnalysisText(Document document)
        {
            if (document != null && CachedSurveyTexts.TryGetValue(document, out var s))
                return s;
            return null;
        }

        /// <summary>
        /// Looks up the category entry by label in AllCategories and adds it only if it is not
        /// already selected. AllCategories and SelectedCategories are not created by the
        /// constructor, so both must be assigned before calling this.
        /// </summary>
        public void SelectCategory(Label category)
        {
            var cat = AllCategories.FirstOrDefault(c => c.Category == category);
            if (cat != null && !SelectedCategories.Contains(cat))
                SelectedCategories.Add(cat);
        }
        /// <summary>
        /// A label with no entry in AllCategories, or one that is not selected, leaves
        /// SelectedCategories unchanged.
        /// </summary>
        public void UnSelectCategory(Label category)
        {
            var cat = AllCategories.FirstOrDefault(c => c.Category == category);
            if (cat != null && SelectedCategories.Contains(cat))
                SelectedCategories.Remove(cat);
        }

        /// <summary>
        /// Tests membership only in the initial lists passed to the constructor, so documents
        /// reached only through groups or folders return false.
        /// </summary>
        public bool Contains(Document document)
        {
            return (InitialContext != null && InitialContext.Documents != null 
                    && InitialContext.Documents.Contains(document));
        }
        
        public bool Contains(Tag tag)
        {
            return (InitialContext != null && InitialContext.Tags != null
                && InitialContext.Tags.Contains(tag));
        }

        public bool Contains(DocumentGroup group)
        {
            return (InitialContext != null && InitialContext.DocumentGroups != null
                && InitialContext.DocumentGroups.Contains(group));
        }
        public bool Contains(TagGroup group)
        {
            return (InitialContext != null && InitialContext.TagGroups != null
                && InitialContext.TagGroups.Contains(group));
        }
        /// <summary>
        /// Label.O yields an empty prefix. Other labels use the configured prefix if there is one,
        /// or else their enum name; for example, a label with no entry in SelectedCodePrefixes
        /// returns its own ToString text. SelectedCodePrefixes must be assigned for any label other
        /// than O.
        /// </summary>
        public string GetCodePrefix(Label category)
        {
            if (category == Label.O)
                return string.Empty;
            if (SelectedCodePrefixes.ContainsKey(category))
                return SelectedCodePrefixes[category];
            return category.ToString();
        }
    }
}
