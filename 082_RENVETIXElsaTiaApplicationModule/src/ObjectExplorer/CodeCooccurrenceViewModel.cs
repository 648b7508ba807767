using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    /// <summary>
    /// Shows code co-occurrence as two trees, codes and documents, over one read-only project view.
    /// Global filters and the search term are applied to both trees.
    /// </summary>
    public class CodeCooccurrenceViewModel : RootViewModel
    {
        private CooccurrenceDocumentsTreeViewModel DocumentRootModel;
        private CooccurrenceTagsTreeViewModel TagRootModel;

        /// <summary>
        /// SetupTree must run here, since RootModel and the filter updates expect both trees to
        /// exist.
        /// </summary>
        public CodeCooccurrenceViewModel(
            UI.ProjectUiSession session, 
            UI.IUiService service, 
            ObjectExplorerCommands commands)
            : base(session, service, commands)
        {
            SetupTree();
        }

        private void SetupTree()
        {
            // The project view has editing turned off, so the explorer stays read-only. The cast
            // throws if Session is not a ProjectSession.
            var project = new ProjectViewModel(Session, this, Commands, ((ProjectSession)Session).Project, false);
            project.IsExpanded = true;

            DocumentRootModel = new CooccurrenceDocumentsTreeViewModel(project);
            TagRootModel = new CooccurrenceTagsTreeViewModel(project);

            // Keep the codes tree first: RootModel reads the project view through the first entry.
            _RootObjects.Add(TagRootModel);
            _RootObjects.Add(DocumentRootModel);
        }

        public override ObjectExplorerTreeViewModel RootModel
        {
            // This returns the Parent of the first root object, which is the codes tree because
            // SetupTree adds it first. If _RootObjects were empty, FirstOrDefault would give null
            // and this would throw.
            get { return _RootObjects.FirstOrDefault().Parent; }
        }

        protected override void UpdateGlobalFilters(Dictionary<System.Type, bool> affected)
        {
            // The dictionary may report several types at once. Each known type is refreshed on its
            // own, and any other type is ignored.
            foreach (var type in affected)
            {
                if (type.Key == typeof(Document))
                    UpdateDocumentFilter(type.Value);
                if (type.Key == typeof(Quotation))
                    UpdateQuotationFilter(type.Value);
                if (type.Key == typeof(Tag))
                    UpdateTagFilter(type.Value);
            }
        }

        protected override void UpdateDocumentFilter(bool isEnabled)
        {
            DocumentFilterEnabled = isEnabled;
            // The current search term is passed in as well, so a global filter change keeps the
            // search applied.
            var filteredDocuments = GetFilteredDocuments(isEnabled, FilterTerm);

            // The project view only takes the filter when RootModel is a ProjectViewModel. The
            // trees below are refreshed either way.
            if (RootModel is ProjectViewModel project)
                project.SetFilteredDocuments(filteredDocuments);

            // set the filter of the root model, so objects get the filter as well;
            this.DocumentRootModel.RefreshDocumentFilter(filteredDocuments);
        }
        /// <summary>
        /// Quotations appear under both documents and codes, so both trees get this filter.
        /// </summary>
        protected override void UpdateQuotationFilter(bool isEnabled)
        {
            QuotationFilterEnabled = isEnabled;
            var filteredQuotations = GetFilteredQuotations(isEnabled, FilterTerm);

            if (RootModel is ProjectViewModel project)
                project.SetFilteredOuotations(filteredQuotations);

            // set the filter of the root model, so objects get the filter as well;
            this.DocumentRootModel.RefreshQuotationFilter(filteredQuotations);
            this.TagRootModel.RefreshQuotationFilter(filteredQuotations);
        }
        protected override void UpdateTagFilter(bool isEnabled)
        {
            TagFilterEnabled = isEnabled;
            var filteredTags = GetFilteredTags(isEnabled, FilterTerm);

            if (RootModel is ProjectViewModel project)
                project.SetFilteredTags(filteredTags);

            // set the filter of the root model, so objects get the filter as well;
            this.DocumentRootModel.RefreshTagFilter(filteredTags);
            this.TagRootModel.RefreshTagFilter(filteredTags);
        }

        protected override void FilterTreeWithSearchTerm(string filterTerm)
        {
            // The term is stored before the lists are built, so later single-filter updates reuse
            // the same term.
            FilterTerm = filterTerm;
            // All three lists are rebuilt with their current enabled flags, because the term
            // narrows every object type at once.
            var filteredDocuments = GetFilteredDocuments(DocumentFilterEnabled, FilterTerm);
            var filteredTags = GetFilteredTags(TagFilterEnabled, FilterTerm);
            var filteredQuotations = GetFilteredQuotations(QuotationFilterEnabled, FilterTerm);

            if (RootModel is ProjectViewModel project)
            {
                project.SetFilteredDocuments(filteredDocuments);
                project.SetFilteredTags(filteredTags);
                project.SetFilteredOuotations(filteredQuotations);
            }

            // set the filter of the root models, so objects get the filter as well
            this.DocumentRootModel.RefreshDocumentFilter(filteredDocuments);
            this.DocumentRootModel.RefreshQuotationFilter(filteredQuotations);
            this.DocumentRootModel.RefreshTagFilter(filteredTags);
            this.TagRootModel.RefreshTagFilter(filteredTags);
            this.TagRootModel.RefreshQuotationFilter(filteredQuotations);
        }

        private void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            if (RootModel is ProjectViewModel project)
                project.SetFilteredDocuments(documents);

            // set the filter of the root model, so objects get the filter as well;
            foreach (var model in _RootObjects)
                model.RefreshDocumentFilter(documents);
        }
        private void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (RootModel is ProjectViewModel project)
                project.SetFilteredOuotations(quotations);

            // set the filter of the root model, so objects get the filter as well;
            foreach (var model in _RootObjects)
                model.RefreshQuotationFilter(quotations);
        }
        private void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (RootModel is ProjectViewModel project)
                project.SetFilteredTags(tags);

            // set the filter of the root model, so objects get the filter as well;
            foreach (var model in _RootObjects)
                model.RefreshTagFilter(tags);
        }
        private void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (RootModel is ProjectViewModel project)
                project.SetFilteredMemos(memos);

            // set the filter of the root model, so objects get the filter as well;
            foreach (var model in _RootObjects)
                model.RefreshMemoFilter(memos);
        }
    }
}
