/*
 * Holds one semantic domain of the analysis view model: a named, colored set of code definitions,
 * each wrapping a project tag, with commands to rename, remove, select, add codes, and paste or
 * drop tags onto it. AvailableTags is kept as the project's tags not yet used by any domain. It is
 * recomputed whenever the main model reports codes, tags or domains changing, and that also
 * refreshes the add and paste commands. Adding, removing and selecting are handed to the main
 * model. The display name is rebuilt from the explicit name or from the code names, and visitors
 * and export walk the domain first, then each of its codes.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	using SecureClipboard = RENVETIX.ElsaTia.UI.DragAndDrop.SecureClipboard;
	using HatchStyle = System.Drawing.Drawing2D.HatchStyle;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
    using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2;
    using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.ColorModel;
    using RENVETIX.ElsaTia.UI.Controls.Custom;
    using RENVETIX.ElsaTia.UI.DragAndDrop;

    /// <summary>
    /// Equality through IEquatable is reference identity, so two domains with the same name and
    /// codes are still different items.
    /// </summary>
    public sealed class SemanticDomainDefinition : ModelBase, ISelectableItem, IEventListener, IEquatable<SemanticDomainDefinition>
    {
        /// <summary>
        /// Feeds ConstructHatchBrush: with the value 46, the hatch style index is 46 % 53 = 46, and
        /// 46 % 106 = 46 is below 53, so the color is the foreground on white.
        /// </summary>
        public static int Hcb = 46;

        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            nameof(IsSelected),
            typeof (bool),
            typeof (SemanticDomainDefinition),
            new PropertyMetadata(null));

        private string _SemanticDomainName;
        private Brush _ColorBrush;
        /// <summary>
        /// Keyed by the wrapped tag; the entry for a tag is dropped when its code definition is
        /// removed.
        /// </summary>
        internal readonly IDictionary<Tag, int> CodeColorMap = new Dictionary<Tag, int>();

        public SemanticDomainDefinition(Main mainModel)
        {
            Contract.RequiresNotNull(mainModel, nameof(mainModel));
            MainModel = mainModel;
            Color = AtlasColorPalette.SemiLight.GetColor(mainModel.SemanticDomainColorMap, this);
            // Codes must exist before CreateSemanticDomainName runs two lines below, because it
            // reads Codes.Count.
            Codes = new ObservableCollection<CodeDefinition>();
            AvailableTags = new ObservableCollection<Tag>();
            CreateSemanticDomainName();
            RenameCommand = new GenericCommand(RenameCommand_Execute);
            RemoveCommand = new GenericCommand(RemoveCommand_Execute);
            DropClient = new DropClientImplementation(this);
            SelectItemCommand = new GenericCommand(SelectItem_Execute);
            // The command observes AvailableTags, so the collection has to be created above this
            // line.
            AddCodesCommand = AvailableTags.CreateCollectionObserverCommand(AddCodes_CanExecute, AddCodes_Execute);
            // The tooltip text depends on whether AvailableTags is empty, so it is re-raised each
            // time the command's executability changes.
            AddCodesCommand.CanExecuteChanged += (s, e) => OnPropertyChanged(nameof(AddCodeToolTip));
            // Can-execute is re-evaluated whenever the session's clipboard sequence number
            // changes, so the paste state follows clipboard contents.
            PasteFromClipboardCommand = this.CreateBindingObserverCommand(PasteFromClipboard_CanExecute,
                                                                          PasteFromClipboard_Execute,
                                                                          source => source.MainModel.Session
                                                                                         .ApplicationUiSession
                                                                                         .ClipboardSequenceNumber);
            // Has to stay last: it calls PasteFromClipboardCommand.OnCanExecuteChanged, which
            // would fail if the command were not yet assigned.
            UpdateAvailableCodes();
        }

        public Main MainModel { get; }
        public string SemanticDomainName
        {
            get => _SemanticDomainName;
            set
            {
                _SemanticDomainName = value;
                OnPropertyChanged(nameof (SemanticDomainName));
            }
        }

        internal string ExplicitName { get; private set; }

        /// <summary>
        /// Same effect as the rename command, but without asking the user.
        /// </summary>
        internal void SetName(string name)
        {
            this.ExplicitName = name;
            CreateSemanticDomainName();
        }

        /// <summary>
        /// An explicit name that is not blank wins. With no codes, a localized "new domain" text is
        /// used. Otherwise the name is a localized prefix followed by the code names joined with ",
        /// ".
        /// </summary>
        internal void CreateSemanticDomainName()
        {
            if (string.IsNullOrWhiteSpace(ExplicitName) == false)
            {
                SemanticDomainName = ExplicitName;
                return;
            }

            if (Codes.Count == 0)
            {
                SemanticDomainName = UiStrings.Global__New_Semantic_Domain.UiString();
                return;
            }

            using (var writer = new StringWriter())
            {
                writer.Write(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Semantic_Domain〳Colon〵.UiString());
                writer.Write(" ".NlsNeutral());
                writer.Write(Codes[0].WrappedTag.Name);
                for (var index = 1; index < Codes.Count; index++)
                {
                    var code = Codes[index];
                    // Stops before exceeding 120 characters: if the text so far is 115 characters
                    // and the next name is 5 long, 115 + 2 + 5 = 122, so "..." is appended and the
                    // remaining names are dropped. The first name is written without this check.
                    if (($"{writer}{", ".NlsNeutral()}{code.WrappedTag.Name}").Length > 120)
                    {
                        SemanticDomainName =
                            $"{writer}{"...".NlsNeutral()}";
                        return;
                    }

                    writer.Write(", ".NlsNeutral());
                    writer.Write(code.WrappedTag.Name);
                }

                SemanticDomainName = writer.ToString();
            }
        }

        public ICommand RemoveCommand { get; }
        public ICommand RenameCommand { get; }

        /// <summary>
        /// Built lazily from Color and cached; SetBrush clears the cache.
        /// </summary>
        public Brush ColorBrush => _ColorBrush ??= new SolidColorBrush(Color);
        public Color Color { get; }

        /// <summary>
        /// Style and color order come only from Hcb; the style index is Hcb modulo 53, and the
        /// color is foreground on white in the first half of each 106-wide cycle and background
        /// behind white in the second half.
        /// </summary>
        internal static Brush ConstructHatchBrush(Color color)
        {
            var hatchStyleCount = 0x35;
            var     hatchStyle = (HatchStyle)(Hcb % hatchStyleCount);
            if (Hcb % (hatchStyleCount * 2) < hatchStyleCount)
            {
                return HatchBrushExtension.CreateHatchBrush(hatchStyle, color, Colors.White);
            }
            return HatchBrushExtension.CreateHatchBrush(hatchStyle, Colors.White, color);
        }

        /// <summary>
        /// Dropping the cached brush and raising the change makes bound views read ColorBrush
        /// again, which rebuilds it from Color.
        /// </summary>
        public void SetBrush()
        {
            _ColorBrush = null;
            OnPropertyChanged(nameof(ColorBrush));
        }

        public ObservableCollection<CodeDefinition> Codes { get; }
        public ObservableCollection<Tag> AvailableTags { get; }

        public ICommand AddCodesCommand { get; }

        void AddCodes_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = AvailableTags.Count > 0;
        }

        void AddCodes_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (AvailableTags.Count == 0)
            {
                return;
            }

            // Stays null when there are no documents, so the picker then gets no priority list.
            IEnumerable<Tag> priorityTags = null;
            if (MainModel.Documents.Count > 0)
            {
                var firstUsedCodes = from d in MainModel.Documents
                                     where d.Continuum != null
                                     from code in d.Continuum.Codes.OfType<TagCode>()
                                     select code.Tag;

                // Priority tags are the still-available tags that already occur as tag codes in
                // some document's continuum; Intersect keeps AvailableTags order and removes
                // duplicates.
                priorityTags = AvailableTags.Intersect(firstUsedCodes);
            }

            // A null selection means the user cancelled, so nothing is added.
            var selection = MainModel.InteractionProvider.AskCodes(priorityTags, AvailableTags, e.Parameter as FrameworkElement);
            if (selection == null)
            {
                return;
            }

            MainModel.AddCodeDefinitions(this, selection);
        }

        public UiString AddCodeToolTip
        {
            get
            {
                if (AvailableTags.Count == 0)
                {
                    return UiStrings.Global__All_available_codes_are_already_included.UiString();
                }

                return UiStrings.Global__Add_codes_to_the_semantic_domain.UiString();
            }
        }

        void IEventListener.OnCodeDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeDefinition> codes)
        {
            UpdateAvailableCodes();
        }

        /// <summary>
        /// Removing a code frees its tag for every domain, so the available list is rebuilt and its
        /// color entry discarded.
        /// </summary>
        void IEventListener.OnCodeDefinitionRemoved(CodeDefinition code)
        {
            UpdateAvailableCodes();
            CodeColorMap.Remove(code.WrappedTag);
        }

        void IEventListener.OnModelTagsChanged()
        {
            UpdateAvailableCodes();
        }

        void IEventListener.OnSemanticDomainDefinitionRemoved(SemanticDomainDefinition definition)
        {
            UpdateAvailableCodes();
        }

        /// <summary>
        /// AvailableTags becomes the project's tags minus every tag already wrapped by a code in
        /// any domain, this one included, so each tag can belong to at most one domain. Except also
        /// drops duplicate tags.
        /// </summary>
        void UpdateAvailableCodes()
        {
            AvailableTags.Clear();

            var alreadyUsedTags = MainModel.SemanticDomainDefinitions.SelectMany(sdd => sdd.Codes.Select(c => c.WrappedTag));
            AvailableTags.AddRange(MainModel.Session.Project.Tags.Except(alreadyUsedTags));

            // Paste availability depends on which tags are unused, so it is re-checked after every
            // rebuild.
            PasteFromClipboardCommand.OnCanExecuteChanged();
        }

        public IDropClientViewModel DropClient { get; }

        public ICommand SelectItemCommand { get; }

        void SelectItem_Execute()
        {
            MainModel.SelectItem(this);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        IEnumerable<Quotation> ISelectableItem.GetQuotations()
        {
            // Takes quotations from the totals document, which spans all documents, and keeps
            // those whose tag matches one of this domain's codes; the user argument is ignored.
            var allQuotations = MainModel.TotalsDocument.GetQuotations((quotation, tag, user) => Codes.Any(code => code.WrappedTag == tag));
            return allQuotations;
        }

        DocumentBase ISelectableItem.Document => MainModel.GetGlobalDocument();

        void RemoveCommand_Execute()
        {
            MainModel.RemoveSemanticDomainDefinition(this);
        }

        void RenameCommand_Execute()
        {
            // A null result means the dialog was cancelled and the name stays as it is.
            var newName = MainModel.InteractionProvider.RenameSemanticDomain(SemanticDomainName);
            if (newName == null)
            {
                return;
            }

            // A blank new name is stored too, but CreateSemanticDomainName then falls back to the
            // generated name.
            ExplicitName = newName;
            CreateSemanticDomainName();
        }

        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            foreach (var code in Codes)
            {
                code.Accept(visitor);
            }
        }

        internal void Export(ExportMainModel mainModel)
        {
            double diversifyingMetricCoefficient = 0.0;
            double relevanceMetricCoefficient = 0.0;

            ExportSemanticDomainModel semanticDomainModel = null;
            // Export name order: the explicit name, else the displayed name, else the list of code
            // names. Domains always export zero metric coefficients.
            if (string.IsNullOrEmpty(this.ExplicitName))
            {
                if (string.IsNullOrEmpty(SemanticDomainName))
                {
                    var names = Codes.Select(c => c.WrappedTag.Name)
                                     .ToList();
                    semanticDomainModel = new ExportSemanticDomainModel(names, diversifyingMetricCoefficient, relevanceMetricCoefficient);
                }
                else
                {
                    semanticDomainModel = new ExportSemanticDomainModel(SemanticDomainName, diversifyingMetricCoefficient, relevanceMetricCoefficient);
                }
            }
            else
            {
                semanticDomainModel = new ExportSemanticDomainModel(this.ExplicitName, diversifyingMetricCoefficient, relevanceMetricCoefficient);
            }

            foreach (var code in Codes)
            {
                code.Export(semanticDomainModel);
            }
            mainModel.AddSemanticDomain(semanticDomainModel);
        }

        public override string ToString()
        {
            return string.Format("Semantic Domain: {0}".NlsNeutral(), SemanticDomainName);
        }

        #region PasteFromClipboardCommand
        public ObserverCommand PasteFromClipboardCommand { get; }

        /// <summary>
        /// Uses the same check as drag and drop: paste is enabled only if the clipboard holds at
        /// least one tag or tag-group entry not yet used by any domain.
        /// </summary>
        void PasteFromClipboard_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var dataObject = SecureClipboard.GetDataObject();
            e.CanExecute = ((DropClient as DropClientImplementation)?.QueryDrop(dataObject) ?? DragDropEffects.None) != DragDropEffects.None;
        }

        void PasteFromClipboard_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // The clipboard is read and checked again here, because it can change between the
            // can-execute check and execution.
            var dataObject = SecureClipboard.GetDataObject();
            var effects = (DropClient as DropClientImplementation)?.QueryDrop(dataObject);
            if (effects.GetValueOrDefault() != DragDropEffects.None)
            {
                (DropClient as DropClientImplementation)?.PerformDrop(dataObject);
            }
        }
        #endregion

        #region IEquatable<SemanticDomainDefinition> Members

        bool IEquatable<SemanticDomainDefinition>.Equals( SemanticDomainDefinition other )
        {
            return ReferenceEquals( this, other );
        }

        #endregion

        /// <summary>
        /// Shared by drag and drop and clipboard paste. Both accept plain tags and tag groups,
        /// expand each group to all of its entries, and keep only tags no domain uses yet.
        /// </summary>
        class DropClientImplementation : IDropClientViewModel
        {
            readonly SemanticDomainDefinition Owner;

            public DropClientImplementation(SemanticDomainDefinition owner)
            {
                Owner = owner;
            }

            public DragDropEffects PerformDrop(DragEventArgs e)
            {
                return PerformDrop(e.Data);
            }

            /// <summary>
            /// Returns Copy when at least one unused tag was handed to the main model, and None for
            /// a null data object or when no unused tags remain.
            /// </summary>
            public DragDropEffects PerformDrop(IDataObject dataObject)
            {
                if (dataObject == null)
                {
                    return DragDropEffects.None;
                }

                var data = dataObject.GetSessionData(Owner.MainModel.Session);

                var tagsFromRootGroup = data.GetItems<Tag>() ?? Array.Empty<Tag>();
                // Missing items of either kind count as empty, so a drop carrying only groups or
                // only tags still works.
                var tagsInGroups = data.GetItems<TagGroup>()?.SelectMany(grp => grp.AllEntries) ?? [];

                // Lazy query: it is enumerated once by Any and again when AddCodeDefinitions reads
                // it.
                var newTags = tagsFromRootGroup.Concat(tagsInGroups).Where(IsNotUsed);

                if (!newTags.Any())
                {
                    return DragDropEffects.None;
                }

                Owner.MainModel.AddCodeDefinitions(Owner, newTags);
                return DragDropEffects.Copy;
            }

            public DragDropEffects? QueryDrop(DragEventArgs e)
            {
                return QueryDrop(e.Data);
            }

            /// <summary>
            /// Returns null instead of None when nothing usable is offered; callers here treat null
            /// as None.
            /// </summary>
            public DragDropEffects? QueryDrop(IDataObject dataObject)
            {
                if (dataObject == null)
                {
                    return null;
                }

                var data = dataObject.GetSessionData(Owner.MainModel.Session);
                var tagsFromRootGroup = data.GetItems<Tag>() ?? Array.Empty<Tag>();
                var tagsInGroups = data.GetItems<TagGroup>()?.SelectMany(grp => grp.AllEntries) ?? [];

                if (!tagsFromRootGroup.Concat(tagsInGroups).Where(IsNotUsed).Any())
                {
                    return null;
                }

                return DragDropEffects.Copy;
            }

            /// <summary>
            /// Scans every code of every domain for each tag, so the cost grows with the number of
            /// domains times their codes.
            /// </summary>
            bool IsNotUsed(Tag tag)
            {
                return !Owner.MainModel.SemanticDomainDefinitions.Any(domain => domain.Codes.OfType<CodeDefinition>().Any(code => code.WrappedTag == tag));
            }
        } // class
    }
}
