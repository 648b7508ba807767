/*
 * A view model for one semantic domain inside a DocumentWithContinuum, tied to a shared
 * SemanticDomainDefinition. It keeps the codes assigned to the domain, a UI list that starts with
 * an AddCode entry, and the tags and tag groups still free for new codes. Event-listener callbacks
 * from the main model ask Main to add or remove this domain's codes and then recompute the free
 * tags and groups. Dropped tags, tag groups and tag folders become code definitions and codes
 * through Main. The class also supplies quotations for selection, walks visitors, and exports its
 * codes with the coefficient.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportDocumentModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportDocumentModel;
using ExportSemanticDomainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportSemanticDomainModel;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class SemanticDomain : SemanticDomainBase, ISelectableItem, IEventListener, IItemWithCoefficient
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(SemanticDomain), new PropertyMetadata(null));
        /// <summary>
        /// Because this is a dependency property, a change to it also raises PropertyChanged
        /// through ModelBase.
        /// </summary>
        public static readonly DependencyProperty CoefficientTextProperty = DependencyProperty.Register("CoefficientText", typeof(Inline), typeof(SemanticDomain), new PropertyMetadata(null));
        public SemanticDomainDefinition Definition { get; }
        public ICommand RemoveCommand { get; }

        public SemanticDomain(DocumentWithContinuum document, SemanticDomainDefinition definition)
            : base(document)
        {
            Contract.RequiresNotNull(definition, "definition");
            Definition = definition;
            Codes = new ObservableCollection<Code>();
            CodesListSource = new ObservableCollection<CodeBase>();
            AvailableTags = new ObservableCollection<Tag>();
            AvailableTagGroups = new ObservableCollection<TagGroup>();
            // The list source begins with an AddCode entry for this domain; Accept later visits
            // only the AddCode entries of this list.
            CodesListSource.Add(new AddCode(this));

            RemoveCommand = new GenericCommand(RemoveCommand_Execute);
            SelectItemCommand = new GenericCommand(SelectItem_Execute);
            DropClient = new DropClientImplementation(this);
            // This call must come after the collections above are created, because it fills
            // AvailableTags and AvailableTagGroups.
            UpdateAvailableCodesAndGroups();
        }

        private void RemoveCommand_Execute()
        {
            Document.MainModel.RemoveSemanticDomain(this);
        }

        public ObservableCollection<CodeBase> CodesListSource { get; }
        public ObservableCollection<Code> Codes { get; }
        public ObservableCollection<Tag> AvailableTags { get; }
        public IDropClientViewModel DropClient { get; private set; }

        /// <summary>
        /// Every domain gets this callback. Only the domain whose definition is the same object
        /// asks Main to create codes, but all domains refresh, since tags now wrapped by any
        /// definition must leave every domain's available list.
        /// </summary>
        void IEventListener.OnCodeDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeTagDefinition> codes)
        {
            if (ReferenceEquals(domain, Definition))
                Document.MainModel.AddCodes(this, codes);
            UpdateAvailableCodesAndGroups();
        }

        void IEventListener.OnCodeDefinitionRemoved(CodeDefinition definition)
        {
            // ToArray takes a snapshot, so the loop does not enumerate Codes directly while
            // RemoveCode runs; an ObservableCollection changed during enumeration throws.
            foreach (var code in Codes.Where(code => ReferenceEquals(code.Definition, definition)).ToArray()) 
                Document.MainModel.RemoveCode(code);
            UpdateAvailableCodesAndGroups();
        }

        /// <summary>
        /// Works in two passes. First it adds each tag and tag group from the continuum's codes
        /// that is not already listed. Then it removes those missing from the project and those
        /// wrapped by a code definition of any domain definition. Example: the continuum has tags A
        /// and B, the project has both, and a definition wraps A, so AvailableTags ends as just B.
        /// A tag freed when its definition is removed comes back on the next call only while a
        /// continuum code still references it.
        /// </summary>
        private void UpdateAvailableCodesAndGroups()
        {
            foreach (var code in Document.Continuum.Codes)
            {
                if (code is TagCode tagCode)
                {
                    if (!AvailableTags.Contains(tagCode.Tag))
                        AvailableTags.Add(tagCode.Tag);
                }
                if (code is TagGroupCode groupCode)
                {
                    if (!AvailableTagGroups.Contains(groupCode.TagGroup))
                        AvailableTagGroups.Add(groupCode.TagGroup);
                }
            }

            // Tags no longer in the project's tag set are treated like used ones and removed along
            // with them.
            var usedTags = AvailableTags.Where(t => !Document.MainModel.Session.Project.Tags.Contains(t)).ToList();
            usedTags.AddRange(Document.MainModel.SemanticDomainDefinitions.SelectMany(domain => domain.Codes.OfType<CodeTagDefinition>().Select(code => code.WrappedTag)));
            RENVETIX.ElsaTia.Common.CollectionExtensions.RemoveRange(AvailableTags, usedTags);

            var usedTagGroups = AvailableTagGroups.Where(g => !Document.MainModel.Session.Project.TagGroups.Contains(g)).ToList();
            usedTagGroups.AddRange(Document.MainModel.SemanticDomainDefinitions.SelectMany(domain => domain.Codes.OfType<CodeTagGroupDefinition>().Select(code => code.WrappedGroup)));
            RENVETIX.ElsaTia.Common.CollectionExtensions.RemoveRange(AvailableTagGroups, usedTagGroups);
        }

        public ObservableCollection<TagGroup> AvailableTagGroups { get; }

        void IEventListener.OnCodeGroupDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeTagGroupDefinition> codes)
        {
            if (ReferenceEquals(domain, Definition))
                Document.MainModel.AddCodeGroups(this, codes);
            UpdateAvailableCodesAndGroups();
        }

        public ICommand SelectItemCommand { get; }

        private void SelectItem_Execute()
        {
            Document.MainModel.SelectItem(this);
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// With no codes, no quotations are returned. Otherwise the distinct tags behind every
        /// code's definition are collected, and the document is asked for quotations whose link
        /// source is one of those tags.
        /// </summary>
        IEnumerable<Quotation> ISelectableItem.GetQuotations()
        {
            if (Codes.Count == 0)
                return Array.Empty<Quotation>();
            var tags = new HashSet<Tag>();
            foreach (var code in Codes)
            {
                foreach (var tag in code.Definition.GetTags())
                {
                    if (!tags.Contains(tag))
                        tags.Add(tag);
                }
            }
            // Sources that are not a Tag never match, so only tag-linked quotations are returned.
            return Document.GetQuotations((quotation, link, source) => (source is Tag && tags.Contains((Tag)source)));
        }

        /// <summary>
        /// A plain property with no change notification, unlike CoefficientText; Export writes its
        /// current value.
        /// </summary>
        public double Coefficient { get; set; }
        public Inline CoefficientText 
        {
            get { return (Inline)GetValue(CoefficientTextProperty); }
            set { SetValue(CoefficientTextProperty, value); }
        }

        /// <summary>
        /// A change to the model's tags or tag groups can add or remove candidates, so both lists
        /// are rebuilt.
        /// </summary>
        void IEventListener.OnModelTagsChanged()
        {
            UpdateAvailableCodesAndGroups();
        }

        void IEventListener.OnModelTagGroupsChanged()
        {
            UpdateAvailableCodesAndGroups();
        }

        /// <summary>
        /// The visitor sees this domain first, then each code in list order. Only an
        /// IExtendedModelVisitor also visits the AddCode entries.
        /// </summary>
        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            foreach (var code in Codes)
                code.Accept(visitor);
            if (visitor is IExtendedModelVisitor extendedVisitor)
            {
                foreach (var codeListSource in CodesListSource.OfType<AddCode>())
                    codeListSource.Accept(extendedVisitor);
            }
        }

        /// <summary>
        /// The export model gets the code names in Codes order and the coefficient. Each code then
        /// adds its own data before the model is attached to the document export.
        /// </summary>
        internal void Export(ExportDocumentModel documentModel)
        {
            var exportModel = new ExportSemanticDomainModel(Codes.Select(c => c.Definition.CodeName).ToList(), Coefficient);
            foreach (var code in Codes)
                code.Export(exportModel);
            documentModel.AddSemanticDomain(exportModel);
        }

        /// <summary>
        /// QueryDrop and PerformDrop gather the same candidates: tags dropped directly, all
        /// entities of dropped tag groups, and tags collected from dropped tag folders. Each source
        /// leaves out items already wrapped by a code definition; for groups that test applies to
        /// the group, not to its member tags.
        /// </summary>
        private class DropClientImplementation : IDropClientViewModel
        {
            private readonly SemanticDomain Owner;

            public DropClientImplementation(SemanticDomain owner)
            {
                Owner = owner;
            }

            /// <summary>
            /// Only reports whether a drop would be accepted: Copy when at least one candidate tag
            /// exists, otherwise None. Nothing is changed.
            /// </summary>
            public DragDropEffects? QueryDrop(DragEventArgs e)
            {
                var data = e.Data.GetSessionData(Owner.Document.MainModel.Session);
                var tags = new List<Tag>();
                tags.AddRange(GetTags(data));
                tags.AddRange(GetTagsInGroups(data));
                tags.AddRange(GetTagsInFolders(data));
                return tags.Any() ? DragDropEffects.Copy : DragDropEffects.None;
            }

            public DragDropEffects PerformDrop(DragEventArgs e)
            {
                var data = e.Data.GetSessionData(Owner.Document.MainModel.Session);
                var tags = new List<Tag>();
                tags.AddRange(GetTags(data));
                tags.AddRange(GetTagsInGroups(data));
                tags.AddRange(GetTagsInFolders(data));
                if (tags.Any())
                {
                    // The definitions must be created in the owner's domain definition first,
                    // because the codes added to this domain are built from them.
                    var codes = Owner.Document.MainModel.AddCodeDefinitions(Owner.Definition, tags);
                    Owner.Document.MainModel.AddCodes(Owner, codes);
                    return DragDropEffects.Copy;
                }
                return DragDropEffects.None;
            }

            /// <summary>
            /// True when no code definition in any semantic domain definition wraps this exact tag
            /// object.
            /// </summary>
            private bool IsNotUsed(Tag tag)
            {
                return !Owner.Document.MainModel.SemanticDomainDefinitions.Any(domain =>
                    domain.Codes.OfType<CodeTagDefinition>().Any(code => ReferenceEquals(code.WrappedTag, tag)));
            }

            private bool IsNotUsed(TagGroup tagGroup)
            {
                return !Owner.Document.MainModel.SemanticDomainDefinitions.Any(domain =>
                    domain.Codes.OfType<CodeTagGroupDefinition>().Any(group => ReferenceEquals(group.WrappedGroup, tagGroup)));
            }

            private IEnumerable<Tag> GetTags(IDragDropData data)
            {
                // A null from GetItems counts as nothing dropped.
                return (data.GetItems<Tag>() ?? Array.Empty<Tag>()).Where(c => IsNotUsed(c));
            }

            private List<Tag> GetTagsInGroups(IDragDropData data)
            {
                IEnumerable<TagGroup> groups = data.GetItems<TagGroup>() ?? Array.Empty<TagGroup>();
                groups = groups.Where(g => IsNotUsed(g));
                if (groups.Any())
                {
                    var result = new List<Tag>();
                    foreach (var group in groups)
                        RENVETIX.ElsaTia.Common.CollectionExtensions.AddRange(result, group.AllEntities);
                    return result;
                }
                return new List<Tag>();
            }

            private IEnumerable<Tag> GetTagsInFolders(IDragDropData data)
            {
                // With no folders the result is empty; otherwise only folders whose content type
                // is Tag are searched.
                var folders = data.GetItems<Folder>();
                if (folders == null)
                    return Array.Empty<Tag>();
                var allTags =
                    FolderEntityHelper.CollectEntities<Tag>(
                        folders.Where(f => f.ContentType == Model.CoreModel.EntityType.Tag));
                return allTags.Where(t => IsNotUsed(t));
            }
        }
    }
}
