using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;
using NLog;
using ModelDocument = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    /// <summary>
    /// The root of the agreement analysis: the coders, the documents with the totals document, and
    /// the semantic domain definitions that every document shares. Each change is made here and
    /// broadcast to the model objects (see <see cref="EventBroadcaster"/>). The documents' continua
    /// carry, beside the codes, one aggregated code per semantic domain and one for the coded
    /// matter, which the metrics compare.
    /// </summary>
    public sealed class Main : ModelBase
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly IDictionary<User, int> CoderColorMap = new Dictionary<User, int>();
        private ISelectableItem _SelectedItem;
        private Quotation _SelectedQuotation;
        private CalculationMethod _CalculationMethod;
        private bool? _ShowDetails = false;
        private bool UpdatingShowDetails;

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
            Documents = new ObservableCollection<Document>();
            SemanticDomainDefinitions = new ObservableCollection<SemanticDomainDefinition>();
            SemanticDomainColorMap = new Dictionary<SemanticDomainDefinition, int>();

            TotalsDocument = new TotalsDocument(this);

            AddCodersCommand = new GenericCommand<FrameworkElement>(AddCoders_Execute);
            AddDocumentsCommand = new GenericCommand<FrameworkElement>(AddDocuments_Execute);
            AddSemanticDomainCommand = new GenericCommand(() => AddSemanticDomainDefinition());
            CalculateCommand = new GenericCommand(() => Calculate(CalculationMethod));

            ObserveProjectSet(Session.Project.Users, () => this.Broadcast(listener => listener.OnModelUsersChanged()));
            ObserveProjectSet(Session.Project.Documents, () => this.Broadcast(listener => listener.OnModelDocumentsChanged()));
            ObserveProjectSet(Session.Project.Tags, () => this.Broadcast(listener => listener.OnModelTagsChanged()));
        }

        #region Properties

        public ProjectUiSession Session { get; }

        public IInteractionProvider InteractionProvider { get; }

        public ObservableCollection<Coder> Coders { get; }

        public ObservableCollection<Document> Documents { get; }

        /// <summary>
        /// All documents together.
        /// </summary>
        public TotalsDocument TotalsDocument { get; }

        public ObservableCollection<SemanticDomainDefinition> SemanticDomainDefinitions { get; }

        /// <summary>
        /// The palette index of each semantic domain, given in the order the domains are made.
        /// </summary>
        public IDictionary<SemanticDomainDefinition, int> SemanticDomainColorMap { get; }

        /// <summary>
        /// The method of the last calculation.
        /// </summary>
        public CalculationMethod CalculationMethod
        {
            get => _CalculationMethod;
            set
            {
                if (_CalculationMethod == value) return;
                _CalculationMethod = value;
                OnPropertyChanged(nameof(CalculationMethod));
            }
        }

        /// <summary>
        /// The methods that can be picked for <see cref="CalculationMethod"/>.
        /// </summary>
        public IReadOnlyList<CalculationMethod> CalculationMethods { get; } =
            Enum.GetValues<CalculationMethod>().Where(method => method != CalculationMethod.Unknown).ToArray();

        public ICommand AddCodersCommand { get; }

        public ICommand AddDocumentsCommand { get; }

        public ICommand AddSemanticDomainCommand { get; }

        public ICommand CalculateCommand { get; }

        /// <summary>
        /// Whether the documents are expanded: true when all are, false when none is, null when
        /// some are. Setting it expands or collapses all documents.
        /// </summary>
        public bool? ShowDetails
        {
            get => _ShowDetails;
            set
            {
                if (value is not { } expand) return;
                UpdatingShowDetails = true;
                try
                {
                    foreach (var document in Documents)
                    {
                        document.IsExpanded = expand;
                    }
                }
                finally
                {
                    UpdatingShowDetails = false;
                }
                UpdateShowDetails();
            }
        }

        /// <summary>
        /// The item (coder, document, domain, code or codings) whose quotations are shown.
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

        /// <summary>
        /// The document that stands for the whole analysis (coders and definitions belong to it).
        /// </summary>
        public DocumentBase GetGlobalDocument() => TotalsDocument;

        /// <summary>
        /// Follows the documents' expanded state into <see cref="ShowDetails"/>.
        /// </summary>
        public void UpdateShowDetails()
        {
            if (UpdatingShowDetails) return;

            bool? showDetails = Documents.Count == 0 || Documents.All(document => !document.IsExpanded)
                ? false
                : Documents.All(document => document.IsExpanded) ? true : null;

            if (_ShowDetails == showDetails) return;
            _ShowDetails = showDetails;
            OnPropertyChanged(nameof(ShowDetails));
        }

        #endregion Selection

        #region Coders

        private void AddCoders_Execute(FrameworkElement button)
        {
            var available = Session.Project.Users.Where(user => Coders.All(coder => coder.User != user)).ToList();
            var users = InteractionProvider.AskUsers(available, button);
            if (users is null) return;
            AddCoders(users);
        }

        public void AddCoders(IEnumerable<User> users)
        {
            Contract.RequiresNotNull(users, nameof(users));

            var added = new List<Coder>();
            foreach (var user in users.Where(user => user != null && Coders.All(coder => coder.User != user)).ToArray())
            {
                var coder = new Coder(this, user, AtlasColorPalette.Normal.GetColor(CoderColorMap, user));
                Coders.Add(coder);
                added.Add(coder);
            }

            if (added.Count == 0) return;
            this.Broadcast(listener => listener.OnCodersAdded(added));
        }

        public void RemoveCoder(Coder coder)
        {
            if (coder is null || !Coders.Remove(coder)) return;
            if (ReferenceEquals(_SelectedItem, coder)) SelectItem(null);
            this.Broadcast(listener => listener.OnCoderRemoved(coder));
        }

        #endregion Coders

        #region Documents

        private void AddDocuments_Execute(FrameworkElement button)
        {
            var all = Session.Project.Documents.Where(document => Documents.All(doc => doc.WrappedDocument != document)).ToList();
            var users = Coders.Select(coder => coder.User).ToList();
            // The documents that one of the coders has coded are offered first.
            var coded = all.Where(document => document.ActiveLayer() is { } layer
                && layer.Quotations.Any(quotation => quotation.IncomingLinks.Any(link => link.Source is Tag && users.Contains(link.Creator)))).ToList();
            var documents = InteractionProvider.AskDocuments(coded, all, button);
            if (documents is null) return;
            AddDocuments(documents);
        }

        /// <summary>
        /// Adds the documents with their continua; documents without an analysis provider are left
        /// out.
        /// </summary>
        public void AddDocuments(IEnumerable<ModelDocument> documents)
        {
            Contract.RequiresNotNull(documents, nameof(documents));

            var added = new List<Document>();
            foreach (var modelDocument in documents.Where(d => d != null && Documents.All(doc => doc.WrappedDocument != d)).ToArray())
            {
                var analysisProvider = DocumentAnalysisProviderService.GetDocumentAnalysisProvider(Session, modelDocument);
                if (analysisProvider is null)
                {
                    Log.Warn("No analysis provider for document {0}; it is not added.", modelDocument.Name);
                    continue;
                }

                var continuum = Continuum.FromDocument(new DocumentCodingsAnalyzerParameters(modelDocument, Session) { AnalysisProvider = analysisProvider });
                var document = new Document(this, AggregateContinuumCodes(continuum, null), analysisProvider);
                Documents.Add(document);
                added.Add(document);
            }

            if (added.Count == 0) return;
            this.Broadcast(listener => listener.OnDocumentsAdded(added));
            UpdateShowDetails();
        }

        /// <summary>
        /// Removes a document; with <paramref name="resetSelection"/> a selection within it is
        /// cleared.
        /// </summary>
        public void RemoveDocument(Document document, bool resetSelection)
        {
            if (document is null || !Documents.Remove(document)) return;
            if (resetSelection && ReferenceEquals(_SelectedItem?.Document, document)) SelectItem(null);
            this.Broadcast(listener => listener.OnDocumentRemoved(document));
            UpdateShowDetails();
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
        /// The document's domain of the definition; it is made when the document has none yet.
        /// </summary>
        public SemanticDomain AddSemanticDomain(DocumentBase document, SemanticDomainDefinition definition)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(definition, nameof(definition));

            var domain = document.SemanticDomains.FirstOrDefault(d => ReferenceEquals(d.Definition, definition));
            if (domain != null) return domain;

            domain = new SemanticDomain(document, definition);
            document.SemanticDomains.Add(domain);
            this.Broadcast(listener => listener.OnSemanticDomainAdded(domain));
            return domain;
        }

        /// <summary>
        /// Removes the domain of one document.
        /// </summary>
        public void RemoveSemanticDomain(SemanticDomain domain)
        {
            if (domain is null || !domain.Document.SemanticDomains.Remove(domain)) return;
            if (ReferenceEquals(_SelectedItem, domain)) SelectItem(null);
            this.Broadcast(listener => listener.OnSemanticDomainRemoved(domain));
        }

        /// <summary>
        /// Removes the definition; the documents then remove their domains of it.
        /// </summary>
        public void RemoveSemanticDomainDefinition(SemanticDomainDefinition definition)
        {
            if (definition is null || !SemanticDomainDefinitions.Remove(definition)) return;
            if (ReferenceEquals(_SelectedItem, definition)) SelectItem(null);
            this.Broadcast(listener => listener.OnSemanticDomainDefinitionRemoved(definition));
        }

        #endregion Semantic domains

        #region Codes

        /// <summary>
        /// Adds a code definition for each tag that no definition holds yet.
        /// </summary>
        public IReadOnlyList<CodeDefinition> AddCodeDefinitions(SemanticDomainDefinition definition, IEnumerable<Tag> tags)
        {
            Contract.RequiresNotNull(definition, nameof(definition));
            Contract.RequiresNotNull(tags, nameof(tags));

            var added = new List<CodeDefinition>();
            foreach (var tag in tags.Where(tag => tag != null).Distinct().ToArray())
            {
                if (SemanticDomainDefinitions.Any(d => d.Codes.Any(code => code.WrappedTag == tag))) continue;

                var code = new CodeDefinition(definition, tag, AtlasColorPalette.Normal.GetColor(definition.CodeColorMap, tag));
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

        public void RemoveCodeDefinition(CodeDefinition code)
        {
            if (code is null || !code.SemanticDomain.Codes.Remove(code)) return;
            if (ReferenceEquals(_SelectedItem, code)) SelectItem(null);
            code.SemanticDomain.CreateSemanticDomainName();
            this.Broadcast(listener => listener.OnCodeDefinitionRemoved(code));
        }

        #endregion Codes

        #region Continuum aggregation

        /// <summary>
        /// The continuum with its aggregated codes made again from the current definitions: one
        /// code per semantic domain and one for the coded matter, each joining the codings of the
        /// domains' codes. Aggregated codes of an earlier aggregation are dropped.
        /// </summary>
        public T AggregateContinuumCodes<T>(T continuum, IWorkClient workClient) where T : Continuum
        {
            Contract.RequiresNotNull(continuum, nameof(continuum));

            var helper = GetContinuumAggregationHelper(true);
            return (T)continuum.AggregateCodes(new AggregateCodesParameters
            {
                AggregateFunction = helper.Aggregate,
                WorkClient = workClient,
            });
        }

        /// <summary>
        /// The aggregation keys of each code of the definitions; with
        /// <paramref name="includeCodedMatter"/> the coded matter's key follows the domain.
        /// </summary>
        internal ContinuumAggregationHelper GetContinuumAggregationHelper(bool includeCodedMatter)
        {
            return new ContinuumAggregationHelper(SemanticDomainDefinitions, includeCodedMatter);
        }

        /// <summary>
        /// Maps the tags of the semantic domain definitions to their aggregation keys.
        /// </summary>
        internal sealed class ContinuumAggregationHelper
        {
            public ContinuumAggregationHelper(IEnumerable<SemanticDomainDefinition> definitions, bool includeCodedMatter)
            {
                var map = new Dictionary<Tag, object[]>();
                foreach (var definition in definitions)
                {
                    foreach (var code in definition.Codes)
                    {
                        var keys = includeCodedMatter
                            ? new object[] { definition, DocumentRelevanceMetric.AggregateKey }
                            : new object[] { definition };
                        map.TryAdd(code.WrappedTag, keys);
                    }
                }
                AggregationMap = map;
            }

            public IReadOnlyDictionary<Tag, object[]> AggregationMap { get; }

            /// <summary>
            /// Codes of an earlier aggregation are left out; a tag code of a definition joins its
            /// keys; other codes stay as they are.
            /// </summary>
            public AggregateCodesParameters.CodeAggregationResult Aggregate(Code code)
            {
                if (code is AggregatedCode)
                {
                    return new AggregateCodesParameters.CodeAggregationResult(true);
                }

                if (code is TagCode tagCode && AggregationMap.TryGetValue(tagCode.Tag, out var keys))
                {
                    return new AggregateCodesParameters.CodeAggregationResult(keys);
                }

                return new AggregateCodesParameters.CodeAggregationResult(false);
            }
        }

        #endregion Continuum aggregation

        #region Calculation

        /// <summary>
        /// Calculates the metrics of every document and domain with the method.
        /// </summary>
        public void Calculate(CalculationMethod method)
        {
            CalculationBase calculation = method switch
            {
                CalculationMethod.Holsti => new HolstiCalculation(),
                CalculationMethod.PercentAgreement => new PercentAgreementCalculation(),
                CalculationMethod.FleissK => new FleissKCalculation(),
                CalculationMethod.KrippendorffAlpha => new KrippendorffAlphaCalculation(this),
                _ => null,
            };

            CalculationMethod = method;
            this.Broadcast(listener => listener.OnBeforeCalculate(method));
            Accept(ResetCalculation.Current);

            if (calculation != null)
            {
                Accept(calculation);
                if (calculation.Prepare())
                {
                    calculation.CalculateAgreement(new CalculationParameters());
                }
                calculation.Completed();
            }

            this.Broadcast(listener => listener.OnAfterCalculate(method));
        }

        #endregion Calculation

        #region Save and load

        /// <summary>
        /// Writes the coders, documents and semantic domain definitions (by id) to the stream.
        /// </summary>
        public void Save(Stream stream)
        {
            Contract.RequiresNotNull(stream, nameof(stream));

            using var writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, leaveOpen: true);
            writer.Write(Coders.Count);
            foreach (var coder in Coders) writer.Write(coder.User.Id.ToString());
            writer.Write(Documents.Count);
            foreach (var document in Documents) writer.Write(document.WrappedDocument.Id.ToString());
            writer.Write(SemanticDomainDefinitions.Count);
            foreach (var definition in SemanticDomainDefinitions)
            {
                writer.Write(definition.ExplicitName ?? string.Empty);
                writer.Write(definition.Codes.Count);
                foreach (var code in definition.Codes) writer.Write(code.WrappedTag.Id.ToString());
            }
        }

        /// <summary>
        /// Adds what <see cref="Save"/> wrote; entities no longer in the project are skipped.
        /// </summary>
        public void Load(Stream stream)
        {
            Contract.RequiresNotNull(stream, nameof(stream));

            using var reader = new BinaryReader(stream, System.Text.Encoding.UTF8, leaveOpen: true);
            var userIds = ReadIds(reader);
            AddCoders(Session.Project.Users.Where(user => userIds.Contains(user.Id)));
            var documentIds = ReadIds(reader);
            AddDocuments(Session.Project.Documents.Where(document => documentIds.Contains(document.Id)));

            int definitionCount = reader.ReadInt32();
            for (int i = 0; i < definitionCount; i++)
            {
                string name = reader.ReadString();
                var tagIds = ReadIds(reader);
                var definition = AddSemanticDomainDefinition();
                if (!string.IsNullOrEmpty(name)) definition.SetName(name);
                AddCodeDefinitions(definition, Session.Project.Tags.Where(tag => tagIds.Contains(tag.Id)));
            }
        }

        private static HashSet<Guid> ReadIds(BinaryReader reader)
        {
            int count = reader.ReadInt32();
            var ids = new HashSet<Guid>();
            for (int i = 0; i < count; i++) ids.Add(Guid.Parse(reader.ReadString()));
            return ids;
        }

        #endregion Save and load

        private static void ObserveProjectSet(object set, Action broadcast)
        {
            if (set is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += (s, e) => broadcast();
            }
        }

        #region Traverse

        /// <summary>
        /// Visits this model, then the coders, the semantic domain definitions, the totals document
        /// and the documents.
        /// </summary>
        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);

            foreach (var coder in Coders.ToArray()) coder.Accept(visitor);
            foreach (var definition in SemanticDomainDefinitions.ToArray()) definition.Accept(visitor);
            TotalsDocument.Accept(visitor);
            foreach (var document in Documents.ToArray()) document.Accept(visitor);
        }

        #endregion Traverse
    }
}
