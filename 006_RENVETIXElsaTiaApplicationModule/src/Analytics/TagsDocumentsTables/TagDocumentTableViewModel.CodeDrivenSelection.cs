/*
 * Drives the tag-by-document table from two sides: the user checking items in the tag, tag group,
 * document, document group and folder lists, and code that asks for a given set of items to be
 * selected. User changes go through the Checked*Changed handlers, which rebuild CurrentParameters
 * from the check states, refresh and re-evaluate commands. Code-driven Select* methods check the
 * requested items and the items on the other axis that are linked to them through quotations. They
 * then write CurrentParameters, build the table with CreateCodeDocumentTable and, for tags,
 * documents and their groups, expand the tag list. The relative-frequency toggle flips both the
 * view flag and the parameter flag before recomputing the data table from the existing Results.
 */
using System.Collections.ObjectModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Linq;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
    public partial class TagDocumentTableViewModel : TableViewModelBase
    {
        /// <summary>
        /// Raises PropertyChanged only when the value differs, so assigning the current value again
        /// notifies nothing.
        /// </summary>
        public bool IsTableRelativeFrequenciesSelected
        {
            get => _IsTableRelativeFrequenciesSelected;
            set
            {
                bool hasChanged = (_IsTableRelativeFrequenciesSelected != value);
                _IsTableRelativeFrequenciesSelected = value;
                if (hasChanged)
                    OnPropertyChanged("IsTableRelativeFrequenciesSelected");
            }
        }

        public GenericCommand ToggleTableRelativeFrequenciesCommand { get; private set; }
        /// <summary>
        /// The command is disabled while the table is binarized.
        /// </summary>
        private bool ToggleTableRelativeFrequenciesCommand_CanExcecute() => !IsBinarized;
        /// <summary>
        /// Flips the view flag, falls back to a default frequency if none is left selected, toggles
        /// the parameter flag itself rather than copying the property, then recomputes the table
        /// from the existing results.
        /// </summary>
        private void ToggleTableRelativeFrequenciesCommand_Excecute()
        {
            IsTableRelativeFrequenciesSelected = !IsTableRelativeFrequenciesSelected;
            if (NoFrequencySelected)
                SetDefaultFrequenccy();
            CurrentParameters.IsTableRelativeFrequnecyEnabled = !CurrentParameters.IsTableRelativeFrequnecyEnabled;
            UpdateFrequencies();
        }

        #region Init, Clear

        /// <summary>
        /// Does nothing until both results and a calculation exist; otherwise the calculation
        /// rebuilds its data table from Results without a new query.
        /// </summary>
        private void UpdateFrequencies()
        {
            if (Results == null || CurrentCalculation == null)
                return;
            CurrentCalculation.UpdateDataTable(Results);
        }

        #endregion Init, Clear

        #region Selection

        /// <summary>
        /// Each Checked*Changed handler keeps the same order: parameters are rebuilt from the check
        /// states first, so Refresh and the CanExecute re-evaluation both see the new selection.
        /// </summary>
        internal void CheckedTagItemsChanged()
        {
            UpdateCurrentTagParameters();
            Refresh();
            TriggerCanExecuteChanged();
        }

        internal void CheckedTagGroupItemsChanged()
        {
            UpdateCurrentTagGroupParameters();
            Refresh();
            TriggerCanExecuteChanged();
        }

        internal void CheckedDocumentItemsChanged()
        {
            UpdateCurrentDocumentParameters();
            Refresh();
            TriggerCanExecuteChanged();
        }

        internal void CheckedDocumentGroupItemsChanged()
        {
            UpdateCurrentDocumentGroupParameters();
            Refresh();
            TriggerCanExecuteChanged();
        }

        #endregion

        /// <summary>
        /// The UI layer receives the AutoSizeColumns property.
        /// </summary>
        internal override void DoToggleAutoSizeColumns(bool value)
        {
            UiLayer.AutoSizeDataColumns(AutoSizeColumns);
        }

        /// <summary>
        /// Writes the choice into the analysis module's default application settings.
        /// </summary>
        internal override void SetSettingFreezeRowHeaders(bool freeze)
        {
            RENVETIX.ElsaTia.ApplicationModules.Analysis.Properties.Settings.Default.CDTableFreezeRowHeaders = freeze;
        }


        #region Code Driven Selection

        /// <summary>
        /// CLR wrappers over dependency properties; each getter casts the stored value to its
        /// collection type.
        /// </summary>
        public ObservableCollection<TagViewModel> TagModels
        {
            get { return (ObservableCollection<TagViewModel>)GetValue(TagModelsProperty); }
            set { SetValue(TagModelsProperty, value); }
        }

        public ObservableCollection<TagGroupViewModel> TagGroupModels
        {
            get { return (ObservableCollection<TagGroupViewModel>)GetValue(TagGroupModelsProperty); }
            set { SetValue(TagGroupModelsProperty, value); }
        }

        public ObservableCollection<DocumentViewModel> DocumentModels
        {
            get { return (ObservableCollection<DocumentViewModel>)GetValue(DocumentModelsProperty); }
            set { SetValue(DocumentModelsProperty, value); }
        }

        public ObservableCollection<DocumentGroupViewModel> DocumentGroupModels
        {
            get { return (ObservableCollection<DocumentGroupViewModel>)GetValue(DocumentGroupModelsProperty); }
            set { SetValue(DocumentGroupModelsProperty, value); }
        }

        /// <summary>
        /// Checks the given tags, then every document linked to them, and sets Tags and Documents
        /// in one step before building the table.
        /// </summary>
        public void SelectTags(List<Tag> tags)
        {
            // Only tags that pass GetCodingTags and have a view model in TagModels survive; result
            // order follows TagModels, not the input list.
            List<TagViewModel> tagModels = GetTagModels(tags);
            foreach (TagViewModel model in tagModels)
            {
                model.SetChecked(true);
            }

            // Documents linked to the checked tags are checked as well, so the table gets both
            // axes from one call.
            List<DocumentViewModel> docModels = GetDocumentModels(tagModels);
            foreach (DocumentViewModel model in docModels)
            {
                model.SetChecked(true);
            }

            List<Tag> selectedTags = tagModels.Select(vm => vm.Tag).ToList();
            List<Document> selectedDocs = docModels.Select(vm => vm.Document).ToList();

            // Parameter events are detached while Tags and Documents are replaced one after the
            // other, so the attached handlers do not run against a half-updated pair; they are
            // attached again afterwards.
            UnregisterParameterEvents(CurrentParameters);
            CurrentParameters.Tags = selectedTags;
            CurrentParameters.Documents = selectedDocs;
            RegisterParameterEvents(CurrentParameters);

            // The table is built once, after both lists are in place.
            CreateCodeDocumentTable();

            // Expands the tag list so the selected tags are visible.
            UiLayer.ExpandSelection(CurrentParameters.Tags.ToArray(), ExpandSelectionListType.TagList);
        }

        /// <summary>
        /// Same sequence as SelectTags, but the parameters receive TagGroups and Documents instead
        /// of Tags.
        /// </summary>
        public void SelectTagGroups(List<TagGroup> groups)
        {
            List<TagGroupViewModel> groupModels = GetTagGroupModels(groups);
            foreach (TagGroupViewModel model in groupModels)
            {
                model.SetChecked(true);
            }

            List<DocumentViewModel> docModels = GetDocumentModels(groupModels);
            foreach (DocumentViewModel model in docModels)
            {
                model.SetChecked(true);
            }

            List<TagGroup> selectedGroups = groupModels.Select(vm => vm.Group).ToList();
            List<Document> selectedDocs = docModels.Select(vm => vm.Document).ToList();

            UnregisterParameterEvents(CurrentParameters);
            CurrentParameters.TagGroups = selectedGroups;
            CurrentParameters.Documents = selectedDocs;
            RegisterParameterEvents(CurrentParameters);
            CreateCodeDocumentTable();

            UiLayer.ExpandSelection(CurrentParameters.Tags.ToArray(), ExpandSelectionListType.TagList);
        }

        /// <summary>
        /// Works in the reverse direction: the documents are checked first and the tags come from
        /// the quotations in their active layers.
        /// </summary>
        public void SelectDocuments(List<Document> documents)
        {
            List<DocumentViewModel> docModels = GetDocumentModels(documents);
            foreach (DocumentViewModel model in docModels)
            {
                model.SetChecked(true);
            }

            List<TagViewModel> tagModels = GetTagModels(docModels);
            foreach (TagViewModel model in tagModels)
            {
                model.SetChecked(true);
            }

            List<Tag> selectedTags = tagModels.Select(vm => vm.Tag).ToList();
            List<Document> selectedDocs = docModels.Select(vm => vm.Document).ToList();

            UnregisterParameterEvents(CurrentParameters);
            CurrentParameters.Tags = selectedTags;
            CurrentParameters.Documents = selectedDocs;
            RegisterParameterEvents(CurrentParameters);
            CreateCodeDocumentTable();

            UiLayer.ExpandSelection(CurrentParameters.Tags.ToArray(), ExpandSelectionListType.TagList);
        }

        /// <summary>
        /// Checks the groups and every tag coded in their documents, and writes DocumentGroups
        /// rather than Documents into the parameters.
        /// </summary>
        public void SelectDocumentGroups(List<DocumentGroup> groups)
        {
            List<DocumentGroupViewModel> groupModels = GetDocumentGroupModels(groups);
            foreach (DocumentGroupViewModel model in groupModels)
            {
                model.SetChecked(true);
            }

            List<TagViewModel> tagModels = GetTagModels(groupModels);
            foreach (TagViewModel model in tagModels)
            {
                model.SetChecked(true);
            }

            List<Tag> selectedTags = tagModels.Select(vm => vm.Tag).ToList();
            List<DocumentGroup> selectedGroups = groupModels.Select(vm => vm.Group).ToList();

            UnregisterParameterEvents(CurrentParameters);
            CurrentParameters.Tags = selectedTags;
            CurrentParameters.DocumentGroups = selectedGroups;
            RegisterParameterEvents(CurrentParameters);
            CreateCodeDocumentTable();

            UiLayer.ExpandSelection(CurrentParameters.Tags.ToArray(), ExpandSelectionListType.TagList);
        }


        /// <summary>
        /// A null or empty list returns at once. If _folderCache is null, no folder model is
        /// checked, but the linked documents still are.
        /// </summary>
        public void SelectTagFolders(List<Folder> folders)
        {
            if (folders == null || folders.Count == 0)
                return;

            foreach (Folder folder in folders)
            {
                var folderModel = _folderCache?.GetFolderModel(folder);

                if (folderModel != null)
                    folderModel.SetChecked(true);
            }
            // Each folder is enumerated as a query context over quotations; the document of every
            // quotation that has one gets its view model checked.
            foreach (IQueryContext<Quotation> folder in folders)
            {
                if (folder == null)
                {
                    continue;
                }

                foreach (var quotation in folder.AllQueryElements)
                {
                    if (quotation.Document != null)
                    {
                        var documentModel = AllDocumentViewModels.FirstOrDefault(vm => vm.Document == quotation.Document);

                        if (documentModel != null)
                            documentModel.SetChecked(true);
                    }
                }
            }
            // Unlike the Select* methods above, the parameters are rebuilt from the check states
            // here instead of being assigned directly, and no list is expanded.
            UpdateCurrentTagParameters();
            UpdateCurrentDocumentParameters();

            CreateCodeDocumentTable();
        }

        /// <summary>
        /// Mirror of SelectTagFolders: the folder models come from _documentFolderCache, and the
        /// tags coded on each quotation in the folder are checked.
        /// </summary>
        public void SelectDocumentFolders(List<Folder> folders)
        {
            if (folders == null || folders.Count == 0)
                return;

            foreach (Folder folder in folders)
            {
                var folderModel = _documentFolderCache?.GetFolderModel(folder);
                if (folderModel != null)
                    folderModel.SetChecked(true);
            }

            foreach (IQueryContext<Quotation> folder in folders)
            {
                if (folder == null)
                {
                    continue;
                }

                foreach (var quotation in folder.AllQueryElements)
                {
                    foreach (var tag in quotation.IncomingCodes)
                    {
                        var model = TagModels.FirstOrDefault(vm => vm.Tag == tag);

                        if (model != null)
                            model.SetChecked(true);
                    }
                }
            }
            UpdateCurrentTagParameters();
            UpdateCurrentDocumentParameters();

            CreateCodeDocumentTable();
        }


        /// <summary>
        /// Filters the input through GetCodingTags, then keeps the TagModels entries whose tag is
        /// in the filtered set.
        /// </summary>
        private List<TagViewModel> GetTagModels(List<Tag> allTags)
        {
            var availableTags = GetCodingTags(allTags);
            return TagModels.Where(t => availableTags.Contains(t.Tag)).ToList();
        }

        /// <summary>
        /// Collects the tags coded on quotations of each document's active layer, skipping
        /// documents without one. Contains keeps each model once in order of first appearance: A
        /// coded T1,T2 and B coded T2,T3 give T1,T2,T3.
        /// </summary>
        private List<TagViewModel> GetTagModels(List<DocumentViewModel> documentModels)
        {
            List<TagViewModel> tagModels = new List<TagViewModel>();
            foreach (DocumentViewModel docModel in documentModels)
            {
                Document doc = docModel.Document;
                if (doc.ActiveLayer() == null)
                    continue;
                // ActiveLayer() is called again here after the null check; the quotations are
                // copied to a list before the nested loops.
                var availableQuotations = doc.ActiveLayer().Quotations.ToList();
                foreach (Quotation quotation in availableQuotations)
                {
                    foreach (Tag tag in quotation.IncomingCodes)
                    {
                        TagViewModel model = TagModels.FirstOrDefault(t => t.Tag == tag);
                        // Tags without a view model in TagModels are skipped instead of failing.
                        if (model == null || tagModels.Contains(model))
                            continue;
                        tagModels.Add(model);
                    }
                }
            }
            return tagModels;
        }

        /// <summary>
        /// Same collection as the document overload, but over every Document found in each group's
        /// AllEntities. A document in two groups is visited twice, and the Contains check still
        /// adds each tag only once.
        /// </summary>
        private List<TagViewModel> GetTagModels(List<DocumentGroupViewModel> documentGroupModels)
        {
            var tagModels = new List<TagViewModel>();
            foreach (DocumentGroupViewModel groupModel in documentGroupModels)
            {
                foreach (Document doc in groupModel.Group.AllEntities.OfType<Document>().ToList())
                {
                    if (doc.ActiveLayer() == null)
                        continue;
                    var availableQuotations = doc.ActiveLayer().Quotations.ToList();
                    foreach (Quotation quotation in availableQuotations)
                    {
                        foreach (Tag tag in quotation.IncomingCodes)
                        {
                            TagViewModel model = TagModels.FirstOrDefault(t => t.Tag == tag);
                            if (model == null || tagModels.Contains(model))
                                continue;
                            tagModels.Add(model);
                        }
                    }
                }
            }
            return tagModels;
        }

        /// <summary>
        /// Keeps a group only if at least one of its tags passes GetCodingTags. Groups G1 {T1} with
        /// T1 coding and G2 {T2} with T2 not coding yield only G1's view model.
        /// </summary>
        private List<TagGroupViewModel> GetTagGroupModels(List<TagGroup> allGroups)
        {
            List<TagGroup> groups = new List<TagGroup>();
            foreach (TagGroup group in allGroups)
            {
                var tags = GetCodingTags(group.AllEntities.OfType<Tag>().ToList());
                if (tags.Any())
                    groups.Add(group);
            }
            return TagGroupModels.Where(g => groups.Contains(g.Group)).ToList();
        }

        /// <summary>
        /// Filters the input through GetCodedDocuments and returns the matching DocumentModels
        /// entries in the order of DocumentModels.
        /// </summary>
        private List<DocumentViewModel> GetDocumentModels(List<Document> allDocuments)
        {
            var documents = GetCodedDocuments(allDocuments);
            return DocumentModels.Where(d => documents.Contains(d.Document)).ToList();
        }


        #endregion
    }
}
