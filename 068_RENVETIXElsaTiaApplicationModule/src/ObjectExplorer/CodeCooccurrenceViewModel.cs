/*
 * Builds a two-root explorer tree and keeps it in step with the global filters and the search
 * term. The tag root comes first and the document root second, and both hang off one co-occurrence
 * project node. Global filter changes arrive per entity type and go to one update method per type.
 * Each update records the type's enabled flag, computes the filtered set with the current search
 * term, hands it to the project node, then refreshes only the roots that show that type. A
 * search-term change recomputes all three sets at once.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class CodeCooccurrenceViewModel : RootViewModel, IItemWithHelp
    {
        /// <summary>
        /// Documents subtree, created once in SetupTree during construction, so the filter methods
        /// use it without a null check.
        /// </summary>
        private CooccurrenceDocumentsTreeViewModel DocumentRootModel;
        /// <summary>
        /// Tags subtree. It never receives document results, only tag and quotation results.
        /// </summary>
        private CooccurrenceTagsTreeViewModel TagRootModel;

        public CodeCooccurrenceViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands)
            : base(session, service, commands)
        {
            SetupTree();
        }

        /// <summary>
        /// Both roots wrap the same project node, which RootModel and UpdateVisibleQuotations later
        /// reach through a root's Parent. The node is built with loadChildren false and starts
        /// expanded. The tag root is added first, so it is _RootObjects' first element.
        /// </summary>
        void SetupTree()
        {
            var project = new CooccurrenceProjectViewModel(Session, this, Commands, ((ProjectSession)Session).Project, false);
            project.IsExpanded = true;
            DocumentRootModel = new CooccurrenceDocumentsTreeViewModel(project);
            TagRootModel = new CooccurrenceTagsTreeViewModel(project);        
            _RootObjects.Add(TagRootModel);
            _RootObjects.Add(DocumentRootModel);
        }

        internal void UpdateVisibleQuotations()
        {
            // Forwards only when the document root exists and its parent is a ProjectViewModel;
            // otherwise the call does nothing.
            if (DocumentRootModel != null && DocumentRootModel.Parent is ProjectViewModel project)
            {
                project.UpdateVisibleQuotations();
            }
        }

        /// <summary>
        /// Relies on SetupTree having added the roots; since both share one parent, the first
        /// root's Parent is the project node.
        /// </summary>
        public override ObjectExplorerTreeViewModel RootModel => _RootObjects.FirstOrDefault().Parent;

        /// <summary>
        /// Each entry is tested against all three types, so one call can update several filters;
        /// types other than Document, Quotation and Tag are ignored.
        /// </summary>
        protected override void UpdateGlobalFilters(Dictionary<Type, bool> affected)
        {
            foreach (var kvp in affected)
            {
                if (kvp.Key == typeof(Document))
                {
                    UpdateDocumentFilter(kvp.Value);
                }

                if (kvp.Key == typeof(Quotation))
                {
                    UpdateQuotationFilter(kvp.Value);
                }

                if (kvp.Key == typeof(Tag))
                {
                    UpdateTagFilter(kvp.Value);
                }
            }
        }

        protected override void UpdateDocumentFilter(bool isEnabled)
        {
            DocumentFilterEnabled = GlobalFilterEnabled(typeof(Document));

            // The set combines the type's global filter flag with the FilterTerm left by the last
            // search.
            var filteredDocuments = GetFilteredDocuments(DocumentFilterEnabled, FilterTerm);

            if (RootModel is ProjectViewModel root)
            {
                // The project node gets the set before the tree is refreshed; only the document
                // root is refreshed, as the tag root shows no documents.
                root.SetFilteredDocuments(filteredDocuments);
            }

            DocumentRootModel.RefreshDocumentFilter(filteredDocuments);
        }

        protected override void UpdateQuotationFilter(bool isEnabled)
        {
            QuotationFilterEnabled = GlobalFilterEnabled(typeof(Quotation));

            var filteredQuotations = GetFilteredQuotations(QuotationFilterEnabled, FilterTerm);

            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredOuotations(filteredQuotations);
            }

            // Quotations appear under both roots, so both are refreshed.
            DocumentRootModel.RefreshQuotationFilter(filteredQuotations);
            TagRootModel.RefreshQuotationFilter(filteredQuotations);
        }

        protected override void UpdateTagFilter(bool isEnabled)
        {
            TagFilterEnabled = GlobalFilterEnabled(typeof(Tag));

            var filteredTags = GetFilteredTags(TagFilterEnabled, FilterTerm);


            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredTags(filteredTags);
            }

            DocumentRootModel.RefreshTagFilter(filteredTags);
            TagRootModel.RefreshTagFilter(filteredTags);
        }

        protected override void FilterTreeWithSearchTerm(string filterTerm)
        {
            // Stored first because the GetFiltered calls here and later per-type updates read
            // FilterTerm. Each type keeps the enabled flag from its last global filter update.
            FilterTerm = filterTerm;

            var filteredDocuments = GetFilteredDocuments(DocumentFilterEnabled, FilterTerm);
            var filteredTags = GetFilteredTags(TagFilterEnabled, FilterTerm);
            var filteredQuotations = GetFilteredQuotations(QuotationFilterEnabled, FilterTerm);

            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredDocuments(filteredDocuments);
                root.SetFilteredTags(filteredTags);
                root.SetFilteredOuotations(filteredQuotations);
            }

            DocumentRootModel.RefreshDocumentFilter(filteredDocuments);
            DocumentRootModel.RefreshQuotationFilter(filteredQuotations);
            DocumentRootModel.RefreshTagFilter(filteredTags);

            TagRootModel.RefreshTagFilter(filteredTags);
            TagRootModel.RefreshQuotationFilter(filteredQuotations);
        }

        /// <summary>
        /// Unlike the update methods, which pick specific roots, this pushes the set to the project
        /// node and to every root in _RootObjects.
        /// </summary>
        private void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredDocuments(documents);
            }

            foreach (var treeRoot in _RootObjects)
            {
                treeRoot.RefreshDocumentFilter(documents);
            }
        }

        private void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredOuotations(quotations);
            }

            foreach (var treeRoot in _RootObjects)
            {
                treeRoot.RefreshQuotationFilter(quotations);
            }
        }

        private void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredTags(tags);
            }

            foreach (var treeRoot in _RootObjects)
            {
                treeRoot.RefreshTagFilter(tags);
            }
        }

        /// <summary>
        /// Same pattern for memos, which the update paths above don't handle.
        /// </summary>
        private void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (RootModel is ProjectViewModel root)
            {
                root.SetFilteredMemos(memos);
            }

            foreach (var treeRoot in _RootObjects)
            {
                treeRoot.RefreshMemoFilter(memos);
            }
        }

        /// <summary>
        /// Explicit interface implementation, so the help id is reached only through IItemWithHelp.
        /// </summary>
        string IItemWithHelp.GetHelpTopic() => HelpIdHelper.CodeCoOccurrenceExplorerId;

    }
}
