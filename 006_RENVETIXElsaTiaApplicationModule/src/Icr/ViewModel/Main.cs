using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using NLog;
using ModelDocument = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    /// <summary>
    /// The root of the agreement analysis: it holds the coders, the documents with the totals
    /// document, and the semantic domain definitions that every document shares. Each change is
    /// made here and then broadcast to the model objects (see <see cref="EventBroadcaster"/>), which
    /// keep their own lists in step.
    /// </summary>
    public sealed class Main : ModelBase
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Colours given to the coders in the order they are added; they repeat after the last one.
        /// </summary>
        private static readonly Color[] CoderColors =
        {
            Color.FromRgb(0x1F, 0x77, 0xB4), Color.FromRgb(0xFF, 0x7F, 0x0E), Color.FromRgb(0x2C, 0xA0, 0x2C),
            Color.FromRgb(0xD6, 0x27, 0x28), Color.FromRgb(0x94, 0x67, 0xBD), Color.FromRgb(0x8C, 0x56, 0x4B),
            Color.FromRgb(0xE3, 0x77, 0xC2), Color.FromRgb(0x7F, 0x7F, 0x7F), Color.FromRgb(0xBC, 0xBD, 0x22),
            Color.FromRgb(0x17, 0xBE, 0xCF),
        };

        public static readonly DependencyProperty ShowDocumentDetailsProperty =
            DependencyProperty.Register(nameof(ShowDocumentDetails), typeof(bool), typeof(Main), new PropertyMetadata(true));

        public static readonly DependencyProperty CalculationMethodProperty =
            DependencyProperty.Register(nameof(CalculationMethod), typeof(CalculationMethod), typeof(Main), new PropertyMetadata(CalculationMethod.Unknown));

        private ISelectableItem _SelectedItem;
        private Quotation _SelectedQuotation;
        private int _NextColor;

        /// <summary>
        /// Creates an empty analysis of the session's project; coders, documents and domains are
        /// added by the user.
        /// </summary>
        public Main(ProjectUiSession session, IInteractionProvider interactionProvider)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(interactionProvider, nameof(interactionProvider));

            Session = session;
            InteractionProvider = interactionProvider;

            Coders = new ObservableCollection<Coder>();
            CodersListSource = new ObservableCollection<CoderBase>();
            Documents = new ObservableCollection<Document>();
            DocumentsListSource = new ObservableCollection<DocumentBase>();
            SemanticDomainDefinitions = new ObservableCollection<SemanticDomainDefinition>();
            AvailableCoderUsers = new ObservableCollection<User>();
            AvailableDocuments = new ObservableCollection<ModelDocument>();

            // The add placeholders come first in the lists, before any coder or document.
            CodersListSource.Add(new AddCoder(this));
            DocumentsListSource.Add(new AddDocument(this));

            TotalsDocument = new TotalsDocument(this);

            CalculateCommand = new GenericCommand(() => Calculate(CalculationMethod));

            UpdateAvailableCoderUsers();
            UpdateAvailableDocuments();

            ObserveProjectSet(Session.Project.Users, () => this.Broadcast(listener => listener.OnModelUsersChanged()), UpdateAvailableCoderUsers);
            ObserveProjectSet(Session.Project.Documents, () => this.Broadcast(listener => listener.OnModelDocumentsChanged()), UpdateAvailableDocuments);
            ObserveProjectSet(Session.Project.Tags, () => this.Broadcast(listener => listener.OnModelTagsChanged()), null);
            ObserveProjectSet(Session.Project.TagGroups, () => this.Broadcast(listener => listener.OnModelTagGroupsChanged()), null);
        }

        #region Properties

        public ProjectUiSession Session { get; }

        public IInteractionProvider InteractionProvider { get; }

        public ObservableCollection<Coder> Coders { get; }

        /// <summary>
        /// The coders as listed in the view, led by the add entry.
        /// </summary>
        public ObservableCollection<CoderBase> CodersListSource { get; }

        public ObservableCollection<Document> Documents { get; }

        /// <summary>
        /// The documents as listed in the view, led by the add entry.
        /// </summary>
        public ObservableCollection<DocumentBase> DocumentsListSource { get; }

        /// <summary>
        /// All documents together; its domains and codes follow the same definitions as each document.
        /// </summary>
        public TotalsDocument TotalsDocument { get; }

        public ObservableCollection<SemanticDomainDefinition> SemanticDomainDefinitions { get; }

        /// <summary>
        /// Project users that are not coders of the analysis yet.
        /// </summary>
        public ObservableCollection<User> AvailableCoderUsers { get; }

        /// <summary>
        /// Project documents that one of the coders has coded and that are not in the analysis yet.
        /// </summary>
        public ObservableCollection<ModelDocument> AvailableDocuments { get; }

        /// <summary>
        /// Whether the single documents are shown and calculated beside the totals.
        /// </summary>
        public bool ShowDocumentDetails
        {
            get => (bool)GetValue(ShowDocumentDetailsProperty);
            set => SetValue(ShowDocumentDetailsProperty, value);
        }

        /// <summary>
        /// With fewer than two documents the totals equal the single document, so its details are
        /// always shown.
        /// </summary>
        public bool ShowDocumentDetailsEffective => Documents.Count < 2 || ShowDocumentDetails;

        /// <summary>
        /// The method that <see cref="CalculateCommand"/> uses.
        /// </summary>
        public CalculationMethod CalculationMethod
        {
            get => (CalculationMethod)GetValue(CalculationMethodProperty);
            set => SetValue(CalculationMethodProperty, value);
        }

        /// <summary>
        /// The methods that can be picked for <see cref="CalculationMethod"/>.
        /// </summary>
        public IReadOnlyList<CalculationMethod> CalculationMethods { get; } =
            Enum.GetValues<CalculationMethod>().Where(method => method != CalculationMethod.Unknown).ToArray();

        public ICommand CalculateCommand { get; }

        /// <summary>
        /// The item (document, domain, code or codings) whose quotations are shown.
        /// </summary>
        public ISelectableItem SelectedItem => _SelectedItem;

        /// <summary>
        /// The quotations of the selected item.
        /// </summary>
        public IReadOnlyList<Quotation> SelectedItemQuotations { get; private set; } = Array.Empty<Quotation>();

        /// <summary>
        /// The quotation picked in a coding bar; every document marks its range.
        /// </summary>
        public Quotation SelectedQuotation
        {
            get => _SelectedQuotation;
            set
            {
                _SelectedQuotation = value;
                OnPropertyChanged(nameof(SelectedQuotation));
                this.Broadcast(listener => listener.OnSelectedQuotation(value, value?.Location, value?.Document));
            }
        }

        #endregion Properties

        #region Selection

        /// <summary>
        /// Selects one item; the item selected before is deselected.
        /// </summary>
        public void SelectItem(ISelectableItem item)
        {
            if (_SelectedItem != null && !ReferenceEquals(_SelectedItem, item))
            {
                _SelectedItem.IsSelected = false;
            }

            _SelectedItem = item;
            if (item != null)
            {
                item.IsSelected = true;
            }

            SelectedItemQuotations = item?.GetQuotations().ToList() ?? (IReadOnlyList<Quotation>)Array.Empty<Quotation>();
            OnPropertyChanged(nameof(SelectedItem));
            OnPropertyChanged(nameof(SelectedItemQuotations));
        }

        #endregion Selection

        #region Coders

        public void AddCoders(IEnumerable<User> users)
        {
            Contract.RequiresNotNull(users, nameof(users));

            var added = new List<Coder>();
            foreach (var user in users.Where(user => user != null && Coders.All(coder => coder.User != user)))
            {
                var coder = new Coder(this, user, CoderColors[_NextColor++ % CoderColors.Length]);
                Coders.Add(coder);
                CodersListSource.Add(coder);
                added.Add(coder);
            }

            if (added.Count == 0)
            {
                return;
            }

            UpdateAvailableCoderUsers();
            UpdateAvailableDocuments();
            this.Broadcast(listener => listener.OnCodersAdded(added));
            ResetCoefficients();
        }

        public void RemoveCoder(Coder coder)
        {
            if (coder is null || !Coders.Remove(coder))
            {
                return;
            }

            CodersListSource.Remove(coder);
            UpdateAvailableCoderUsers();
            UpdateAvailableDocuments();
            this.Broadcast(listener => listener.OnCoderRemoved(coder));
            ResetCoefficients();
        }

        #endregion Coders

        #region Documents

        /// <summary>
        /// Adds the documents with their continua. Each one gets a semantic domain for every
        /// definition, with its codes. With <paramref name="addPerCoder"/> only documents that one
        /// of the coders has coded are taken.
        /// </summary>
        public void AddDocuments(IEnumerable<ModelDocument> documents, bool addPerCoder)
        {
            Contract.RequiresNotNull(documents, nameof(documents));

            var added = new List<Document>();
            foreach (var modelDocument in documents.Where(d => d != null && Documents.All(doc => doc.WrappedDocument != d)).ToArray())
            {
                if (addPerCoder && !IsCodedByCoders(modelDocument))
                {
                    continue;
                }

                var analysisProvider = DocumentAnalysisProviderService.GetDocumentAnalysisProvider(Session, modelDocument);
                if (analysisProvider is null)
                {
                    Log.Warn("No analysis provider for document {0}; it is not added.", modelDocument.Name);
                    continue;
                }

                var continuum = Continuum.FromDocument(new BusinessFramework.Analysis.ModelMappings.DocumentCodingsAnalyzerParameters(modelDocument, Session) { AnalysisProvider = analysisProvider });
                var document = new Document(this, continuum, analysisProvider);
                Documents.Add(document);
                DocumentsListSource.Add(document);
                added.Add(document);

                foreach (var definition in SemanticDomainDefinitions)
                {
                    var domain = AddSemanticDomain(document, definition);
                    AddCodes(domain, definition.Codes.OfType<CodeTagDefinition>().ToList());
                    AddCodeGroups(domain, definition.Codes.OfType<CodeTagGroupDefinition>().ToList());
                }
            }

            if (added.Count == 0)
            {
                return;
            }

            UpdateAvailableDocuments();
            this.Broadcast(listener => listener.OnDocumentsAdded(added));
            OnPropertyChanged(nameof(ShowDocumentDetailsEffective));
            ResetCoefficients();
        }

        /// <summary>
        /// Removes a document; the available documents are only updated when
        /// <paramref name="updateAvailableDocuments"/> is set.
        /// </summary>
        public void RemoveDocument(Document document, bool updateAvailableDocuments)
        {
            if (document is null || !Documents.Remove(document))
            {
                return;
            }

            DocumentsListSource.Remove(document);
            if (ReferenceEquals(_SelectedItem?.Document, document))
            {
                SelectItem(null);
            }

            if (updateAvailableDocuments)
            {
                UpdateAvailableDocuments();
            }

            this.Broadcast(listener => listener.OnDocumentRemoved(document));
            OnPropertyChanged(nameof(ShowDocumentDetailsEffective));
            ResetCoefficients();
        }

        #endregion Documents

        #region Semantic domains

        /// <summary>
        /// Adds an empty definition; every document then gets a domain for it.
        /// </summary>
        public SemanticDomainDefinition AddSemanticDomainDefinition()
        {
            var definition = new SemanticDomainDefinition(this);
            SemanticDomainDefinitions.Add(definition);
            this.Broadcast(listener => listener.OnSemanticDomainDefinitionAdded(definition));
            return definition;
        }

        /// <summary>
        /// The document's domain of the definition; it is created when the document has none yet.
        /// </summary>
        public SemanticDomain AddSemanticDomain(DocumentWithContinuum document, SemanticDomainDefinition definition)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(definition, nameof(definition));

            var domain = document.SemanticDomains.FirstOrDefault(d => ReferenceEquals(d.Definition, definition));
            if (domain != null)
            {
                return domain;
            }

            domain = new SemanticDomain(document, definition);
            document.SemanticDomains.Add(domain);
            // The domains stand before the add entry, which stays last.
            document.SemanticDomainsListSource.Insert(document.SemanticDomainsListSource.Count - 1, domain);
            this.Broadcast(listener => listener.OnSemanticDomainAdded(domain));
            return domain;
        }

        /// <summary>
        /// Removes the domain and its definition, so the domains of the other documents go too.
        /// </summary>
        public void RemoveSemanticDomain(SemanticDomain domain)
        {
            if (domain is null)
            {
                return;
            }

            if (domain.Document.SemanticDomains.Remove(domain))
            {
                domain.Document.SemanticDomainsListSource.Remove(domain);
                if (ReferenceEquals(_SelectedItem, domain))
                {
                    SelectItem(null);
                }
                this.Broadcast(listener => listener.OnSemanticDomainRemoved(domain));
            }

            if (SemanticDomainDefinitions.Remove(domain.Definition))
            {
                this.Broadcast(listener => listener.OnSemanticDomainDefinitionRemoved(domain.Definition));
                ResetCoefficients();
            }
        }

        #endregion Semantic domains

        #region Codes

        public IReadOnlyList<CodeTagDefinition> AddCodeDefinitions(SemanticDomainDefinition definition, Tag tag)
        {
            return AddCodeDefinitions(definition, new[] { tag });
        }

        /// <summary>
        /// Adds a code definition for each tag that no definition holds yet; every document's
        /// domain of the definition then gets the codes.
        /// </summary>
        public IReadOnlyList<CodeTagDefinition> AddCodeDefinitions(SemanticDomainDefinition definition, IEnumerable<Tag> tags)
        {
            Contract.RequiresNotNull(definition, nameof(definition));
            Contract.RequiresNotNull(tags, nameof(tags));

            var added = new List<CodeTagDefinition>();
            foreach (var tag in tags.Where(tag => tag != null).Distinct())
            {
                if (SemanticDomainDefinitions.Any(d => d.Codes.OfType<CodeTagDefinition>().Any(code => code.WrappedTag == tag)))
                {
                    continue;
                }

                var code = new CodeTagDefinition(definition, tag);
                definition.Codes.Add(code);
                added.Add(code);
            }

            if (added.Count > 0)
            {
                definition.CreateSemanticDomainName();
                this.Broadcast(listener => listener.OnCodeDefinitionsAdded(definition, added));
            }

            return added;
        }

        /// <summary>
        /// Adds to the domain a code for each definition that it does not hold yet.
        /// </summary>
        public void AddCodes(SemanticDomain domain, IReadOnlyList<CodeTagDefinition> definitions)
        {
            Contract.RequiresNotNull(domain, nameof(domain));
            Contract.RequiresNotNull(definitions, nameof(definitions));

            var added = new List<CodeTag>();
            foreach (var definition in definitions.Where(d => domain.Codes.All(code => !ReferenceEquals(code.Definition, d))))
            {
                var code = new CodeTag(domain, definition);
                code.CalculateCodings();
                AddCode(domain, code);
                added.Add(code);
            }

            if (added.Count > 0)
            {
                this.Broadcast(listener => listener.OnCodesAdded(domain, added));
                ResetCoefficients();
            }
        }

        /// <summary>
        /// Adds to the domain a code for each group definition that it does not hold yet.
        /// </summary>
        public void AddCodeGroups(SemanticDomain domain, IReadOnlyList<CodeTagGroupDefinition> definitions)
        {
            Contract.RequiresNotNull(domain, nameof(domain));
            Contract.RequiresNotNull(definitions, nameof(definitions));

            var added = new List<CodeTagGroup>();
            foreach (var definition in definitions.Where(d => domain.Codes.All(code => !ReferenceEquals(code.Definition, d))))
            {
                var code = new CodeTagGroup(domain, definition);
                code.CalculateCodings();
                AddCode(domain, code);
                added.Add(code);
            }

            if (added.Count > 0)
            {
                this.Broadcast(listener => listener.OnCodeGroupsAdded(domain, added));
                ResetCoefficients();
            }
        }

        private static void AddCode(SemanticDomain domain, Code code)
        {
            domain.Codes.Add(code);
            domain.CodesListSource.Add(code);
        }

        /// <summary>
        /// Removes the code and its definition, so the same code leaves the other documents too.
        /// </summary>
        public void RemoveCode(Code code)
        {
            if (code is null)
            {
                return;
            }

            var domain = code.SemanticDomain;
            if (domain.Codes.Remove(code))
            {
                domain.CodesListSource.Remove(code);
                if (ReferenceEquals(_SelectedItem, code))
                {
                    SelectItem(null);
                }
                this.Broadcast(listener => listener.OnCodeRemoved(code));
            }

            RemoveCodeDefinition(code.Definition);
        }

        public void RemoveCodeDefinition(CodeDefinition definition)
        {
            if (definition is null || !definition.SemanticDomain.Codes.Remove(definition))
            {
                return;
            }

            definition.SemanticDomain.CreateSemanticDomainName();
            this.Broadcast(listener => listener.OnCodeDefinitionRemoved(definition));
            ResetCoefficients();
        }

        #endregion Codes

        #region Calculation

        /// <summary>
        /// Calculates the coefficients of every document, domain and code with the method.
        /// </summary>
        public void Calculate(CalculationMethod method)
        {
            CalculationBase calculation = method switch
            {
                CalculationMethod.Holsti => new HolstiCalculation(),
                CalculationMethod.PercentAgreement => new PercentAgreementCalculation(),
                CalculationMethod.FleissK => new FleissKCalculation(),
                CalculationMethod.KrippendorffCuAlpha => new KrippendorffCuAlphaCalculation(),
                CalculationMethod.KrippendorffCAlphaBinary => new KrippendorffCAlphaBinaryCalculation(),
                _ => null,
            };

            ResetCoefficients();
            if (calculation is null)
            {
                return;
            }

            Accept(calculation);
            if (calculation.Prepare())
            {
                calculation.CalculateAgreement(new CalculationParameters());
            }
            calculation.Completed();
        }

        private void ResetCoefficients()
        {
            Accept(ResetCalculation.Current);
        }

        #endregion Calculation

        #region Available items

        private void UpdateAvailableCoderUsers()
        {
            var users = Session.Project.Users.Where(user => Coders.All(coder => coder.User != user)).ToList();
            Synchronize(AvailableCoderUsers, users);
        }

        private void UpdateAvailableDocuments()
        {
            var documents = Coders.Count == 0
                ? new List<ModelDocument>()
                : Session.Project.Documents.Where(d => Documents.All(doc => doc.WrappedDocument != d) && IsCodedByCoders(d)).ToList();
            Synchronize(AvailableDocuments, documents);
        }

        /// <summary>
        /// Whether one of the coders has linked a code to a quotation of the document.
        /// </summary>
        private bool IsCodedByCoders(ModelDocument document)
        {
            var users = Coders.Select(coder => coder.User).ToList();
            if (document.ActiveLayer() is not { } layer)
            {
                return false;
            }

            return layer.Quotations.Any(quotation => quotation.IncomingLinks.Any(link => link.Source is Tag && users.Contains(link.Creator)));
        }

        private static void Synchronize<T>(ObservableCollection<T> target, IList<T> items)
        {
            foreach (var item in target.Where(item => !items.Contains(item)).ToArray())
            {
                target.Remove(item);
            }

            foreach (var item in items.Where(item => !target.Contains(item)))
            {
                target.Add(item);
            }
        }

        /// <summary>
        /// Calls <paramref name="broadcast"/> and then <paramref name="update"/> when the project set
        /// changes.
        /// </summary>
        private static void ObserveProjectSet(object set, Action broadcast, Action update)
        {
            if (set is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += (s, e) =>
                {
                    update?.Invoke();
                    broadcast();
                };
            }
        }

        #endregion Available items

        #region Traverse

        /// <summary>
        /// Visits this model, then the coders, the documents, the totals document and the semantic
        /// domain definitions; an extended visitor also sees the add entries.
        /// </summary>
        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);

            foreach (var coder in Coders.ToArray())
            {
                coder.Accept(visitor);
            }

            foreach (var document in Documents.ToArray())
            {
                document.Accept(visitor);
            }

            TotalsDocument.Accept(visitor);

            foreach (var definition in SemanticDomainDefinitions.ToArray())
            {
                definition.Accept(visitor);
            }

            if (visitor is IExtendedModelVisitor extendedVisitor)
            {
                foreach (var addCoder in CodersListSource.OfType<AddCoder>())
                {
                    addCoder.Accept(extendedVisitor);
                }

                foreach (var addDocument in DocumentsListSource.OfType<AddDocument>())
                {
                    addDocument.Accept(extendedVisitor);
                }
            }
        }

        #endregion Traverse
    }
}
