/*
 * Models a quotation: a numbered segment tied to a source through a Layer and placed within it by
 * a Location, with an optional name and plain text. Stored values live in a nested Properties
 * object. Reads and writes go through GetProperty/SetProperty and the static property and relation
 * definitions, not through plain fields. Link changes are tracked in five cached sets, which the
 * LinkedFrom/LinkedTo and RemovedLink methods keep current and LoadCachedCollections fills in
 * bulk. A static constructor subscribes to change events on this class, Entity, Layer and
 * Document, so the derived display strings raise PropertyChanged when anything they are built from
 * changes, except while the object cache is loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
  /// <summary>A portion of text, picture, audio or video linked to a code</summary>
  [InternalDoNotObfuscate]
  public class Quotation : Entity, IProximity<Quotation>, ICodingFrequencies, INotifyPropertyChanged
  {
    /// <summary>
    /// Parameterless constructor used for materialization; it passes an empty id and no name,
    /// author or owner, so these values have to come from storage.
    /// </summary>
    private Quotation()
      : this(InstantiationReason.Materialization, Guid.Empty, null, null, null) { }

    /// <summary>
    /// Every other constructor funnels through here; it creates the five cached relation sets this
    /// instance owns, so they are never null, even before LoadCachedCollections runs.
    /// </summary>
    private Quotation(InstantiationReason reason, Guid id, String name, User author, User owner)
      : base(reason, id, name, author, owner)
    {
      _IncomingCodes = new CachedCollection<Tag>(this);
      _IncomingMemos = new CachedCollection<Memo>(this);
      _IncomingQuotations = new CachedCollection<Quotation>(this);
      _OutgoingQuotations = new CachedCollection<Quotation>(this);
      _LinkedQuotations = new CachedCollection<Quotation>(this);
    }

    /// <summary>
    /// Creates a new quotation with a freshly generated id; Layer and Location stay unset and must
    /// be assigned before the model integrity check, which requires both to be non-null.
    /// </summary>
    public Quotation(String name, User author, User owner)
      : this(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner) { }

    /// <summary>
    /// Also assigns the number and location; the layer is still left unset here.
    /// </summary>
    public Quotation(Int32 number, String name, Location location, User author, User owner)
      : this(name, author, owner)
    {
      Number = number;
      Location = location;
    }

    /// <summary>
    /// Orders quotations by where their locations start, with null smallest; a non-null quotation
    /// must have a non-null Location. StartsBefore is asked in both directions, so two locations
    /// that start at the same point compare equal even when their ends differ.
    /// </summary>
    public static int QuotationComparison(Quotation x, Quotation y)
    {
      if (x == null)
      {
        if (y == null)
        {
          // If x is null and y is null, they're equal. 
          return 0;
        }
        // If x is null and y is not null, y is greater. 
        return -1;
      }

      // If x is not null...
      //
      if (y == null)
        // ...and y is null, x is greater.
        return 1;

      // ...and y is not null, compare the start positions of the locations.
      if (x.Location.StartsBefore(y.Location))
        return -1;
      // Reached only when x does not start before y: returns 1 if y starts before x, otherwise 0
      // for a shared start.
      return (y.Location.StartsBefore(x.Location)) ? 1 : 0;
    }

    /// <summary>
    /// Orders quotations by document number first and quotation number second, with null smallest.
    /// </summary>
    public static int QuotationNumberComparison(Quotation x, Quotation y)
    {
      if (x == null)
      {
        if (y == null)
        {
          // If x is null and y is null, they're equal. 
          return 0;
        }
        // If x is null and y is not null, y is greater. 
        return -1;
      }

      // If x is not null...
      //
      if (y == null)
        // ...and y is null, x is greater.
        return 1;

      // Packing both numbers into a System.Version makes each part compare numerically: 2:40 sorts
      // before 3:1, and 3:9 before 3:12, unlike the display strings. Version rejects negative
      // components with an exception. Memo-sourced quotations have DocumentNumber 0, so they sort
      // ahead of document quotations.
      var vx = new Version(x.DocumentNumber, x.Number);
      var vy = new Version(y.DocumentNumber, y.Number);
      return vx.CompareTo(vy);
    }

    /// <summary>
    /// Identifies this entity kind for code that dispatches on EntityType.
    /// </summary>
    public override EntityType EntityType
    {
      get { return EntityType.Quotation; }
    }

    public Document Document
    {
      // Null when no layer is set or the layer's source is not a Document, for example a memo.
      get { return Layer?.Source as Document; }
    }

    /// <summary>Returns the <see cref="Number"/> property value of <see cref="Document"/> or 0 if it's null.</summary>
    public int DocumentNumber
    {
      // Reads through Source, giving 0 for memo sources or a missing layer; DisplayNumber and
      // QuotationNumberComparison rely on that 0.
      get
      {
        var doc = Source as Document;
        return (doc != null) ? doc.Number : 0;
      }
    }

    public Source Source
    {
      get
      {
        // May be a Document or a Memo; null while no layer is assigned.
        return (Layer != null) ? Layer.Source : null;
      }
    }

    public Project Project
    {
      // Resolves the project through the source, trying a document first and then a memo; any
      // other source type, or no layer, gives null.
      get
      {
        var document = Layer?.Source as Document;
        if (document != null)
          return document.Project;

        Memo memo = Layer?.Source as Memo;
        return (memo != null) ? memo.Project : null;
      }
    }

    /// <summary>
    ///  True if quotation is running text quotation, otherwise false.
    /// </summary>
    public bool IsATextQuotation()
    {
      // Only a plain TextLocation counts; PDF text locations give false here, unlike in
      // IsRunningTextQuotation.
      return (Location is TextLocation);
    }

    /// <summary>
    ///   True if quotation is on running text (also PDF), otherwise false.
    /// </summary>
    public bool IsRunningTextQuotation(bool includePdf = true)
    {
      // With includePdf, PDFTextLocation also counts; PDFGraphicLocation never does here.
      return ((Location is TextLocation) || (includePdf && Location is PDFTextLocation));
    }

    /// <summary>True if quotation is textual (also PDF), otherwise false.</summary>
    public bool CanProvideTextContent(bool includePdf = true)
    {
      // Broader than IsRunningTextQuotation: with includePdf, PDF graphic locations also count as
      // able to supply text; without it, the result matches IsATextQuotation.
      return ((Location is TextLocation) ||
              (includePdf && ((Location is PDFTextLocation) || (Location is PDFGraphicLocation))));
    }

    public IEnumerable<Link> IncomingHyperlinks
    {
      // Keeps only quotation-to-quotation relations from the inherited incoming links; the filter
      // runs again on every enumeration.
      get { return IncomingLinks.Where(lnk => lnk.RelationType.Category == RelationCategory.QuotationQuotationRelation); }
    }

    public IEnumerable<Link> OutgoingHyperlinks
    {
      get { return OutgoingLinks.Where(lnk => lnk.RelationType.Category == RelationCategory.QuotationQuotationRelation); }
    }

    public Boolean HasOutgoingHyperlinks
    {
      // Stops at the first match instead of counting; RecordCodingModification raises change
      // notifications for this and HasIncomingHyperlinks.
      get { return (OutgoingHyperlinks.FirstOrDefault() != null); }
    }

    public Boolean HasIncomingHyperlinks
    {
      get { return (IncomingHyperlinks.FirstOrDefault() != null); }
    }

    /// <summary>
    /// Comparers built once from the private methods below: SourceComparer groups by source only,
    /// and ReferenceComparer breaks ties by quotation number.
    /// </summary>
    public static readonly IComparer<Quotation> SourceComparer = Comparer<Quotation>.Create(CompareBySource);
    public static readonly IComparer<Quotation> ReferenceComparer = Comparer<Quotation>.Create(CompareByReference);

    /// <remarks>Does NOT evaluate the "current location" of documents.</remarks>
    private static int CompareBySource(Quotation quotationA, Quotation quotationB)
    {
      // Reference equality short-circuit, which also covers both arguments being null.
      if (quotationA == quotationB)
        return 0;

      // Undefined sources are first
      if (quotationA == null)
        return -1;
      if (quotationB == null)
        return 1;

      // On to sources
      Source sourceA = quotationA.Source;
      Source sourceB = quotationB.Source;

      // The same source, including both null, compares equal; ReferenceComparer then decides by
      // Number.
      if (sourceA == sourceB)
        return 0;

      // A null source counts as a non-document, so it sorts after every document and falls into
      // the name comparison, where string.Compare puts a null name first.
      var isDocA = sourceA is Document;
      var isDocB = sourceB is Document;

      // Prioritize documents over memos
      if (isDocA != isDocB)
      {
        // Documents come before memos whatever their numbers or names.
        if (isDocA)
          return -1;

        return 1;
      }

      // Both documents?
      if (isDocA)
        return ((Document)sourceA).Number.CompareTo(((Document)sourceB).Number);

      // Both memos -> alphabetical
      return string.Compare(sourceA?.Name, sourceB?.Name, StringComparison.CurrentCulture);
    }

    /// <remarks>Does NOT evaluate the "current location" of documents.</remarks>
    private static int CompareByReference(Quotation quotationA, Quotation quotationB)
    {
      // Example: 3:4 and 3:2 in the same document tie on source and are then ordered by Number,
      // putting 3:2 first; quotations in documents 2 and 5 are decided by source alone.
      var resultSource = CompareBySource(quotationA, quotationB);
      if (resultSource != 0)
        return resultSource;

      // A null here means both arguments were null, because a single null already returned ±1 from
      // CompareBySource.
      return ((quotationA == null) || (quotationB == null)) ? 0 : quotationA.Number.CompareTo(quotationB.Number);
    }

    #region Incoming relations

    /// <summary>
    /// Link bookkeeping owned by this quotation; _LinkedQuotations holds quotations connected in
    /// either direction and is kept as the union of the incoming and outgoing quotation sets.
    /// </summary>
    private readonly CachedCollection<Tag> _IncomingCodes;
    private readonly CachedCollection<Memo> _IncomingMemos;
    private readonly CachedCollection<Quotation> _IncomingQuotations;
    private readonly CachedCollection<Quotation> _OutgoingQuotations;
    private readonly CachedCollection<Quotation> _LinkedQuotations;

    /// <summary>
    /// Exposed read-only, so callers go through the bookkeeping methods at the end of the class to
    /// change these sets.
    /// </summary>
    public IReadOnlyModelSet<Tag> IncomingCodes
    {
      get { return _IncomingCodes; }
    }

    public IReadOnlyModelSet<Memo> IncomingMemos
    {
      get { return _IncomingMemos; }
    }

    public IReadOnlyModelSet<Quotation> IncomingQuotations
    {
      get { return _IncomingQuotations; }
    }

    public IReadOnlyModelSet<Quotation> OutgoingQuotations
    {
      get { return _OutgoingQuotations; }
    }

    public IReadOnlyModelSet<Quotation> LinkedQuotations
    {
      get { return _LinkedQuotations; }
    }

    protected internal override void LoadCachedCollections()
    {
      // Base collections load first; each set is then refilled from its matching Get query.
      base.LoadCachedCollections();

      _IncomingCodes.LoadContents(this.GetIncomingCodes(null));
      _IncomingMemos.LoadContents(this.GetIncomingMemos(null));
      _IncomingQuotations.LoadContents(this.GetIncomingQuotations(null));
      _OutgoingQuotations.LoadContents(this.GetOutgoingQuotations(null));
      _LinkedQuotations.LoadContents(this.GetLinkedQuotations(null));
    }

    #endregion

    /// <remarks>For DO recreation only! Do not use elsewhere.</remarks>
    public static Quotation Recreate(Guid? id, int number, User owner, string name, string plainText, bool abbreviated)
    {
      // Rebuilds a quotation with no author; a missing id gets a fresh Guid, so a recreation
      // without an id yields a distinct entity each time.
      return new Quotation(InstantiationReason.Recreation, id ?? Guid.NewGuid(), name, null, owner)
      {
        Number = number,
        Name = name,
        PlainText = plainText,
        IsAbbreviated = abbreviated
      };
    }

    public override String ToStringOverride()
    {
      // Example output: "4:7 Opening remark".
      return FullDisplayName;
    }

    internal void UpdateLocation(Location location)
    {
      // The first location is taken as given; after that, the existing location's Update merges in
      // the new one and its return value replaces Location.
      Location = (Location == null) ? location : Location.Update(location);
    }

    #region IProximity

    /// <summary>
    /// Each proximity member casts this quotation's location to IProximity&lt;Location&gt; and
    /// delegates to it, so Location must be non-null, and the cast throws if the location type
    /// lacks that interface.
    /// </summary>
    bool IProximity<Quotation>.Encloses(Quotation other)
    {
      return ((IProximity<Location>)Location).Encloses(other.Location);
    }

    bool IProximity<Quotation>.Within(Quotation other)
    {
      return ((IProximity<Location>)Location).Within(other.Location);
    }

    bool IProximity<Quotation>.Overlaps(Quotation other)
    {
      return ((IProximity<Location>)Location).Overlaps(other.Location);
    }

    /// <summary>
    /// Unlike the three explicit members above, OverlappedBy, Follows and Precedes are public and
    /// callable directly on a Quotation.
    /// </summary>
    public bool OverlappedBy(Quotation other)
    {
      return ((IProximity<Location>)Location).OverlappedBy(other.Location);
    }

    public bool Follows(Quotation other, int distance)
    {
      // The distance is forwarded unchanged; its unit is whatever the location type measures.
      return ((IProximity<Location>)Location).Follows(other.Location, distance);
    }

    public bool Precedes(Quotation other, int distance)
    {
      return ((IProximity<Location>)Location).Precedes(other.Location, distance);
    }

    #endregion

    #region ICodingFrequencies

    /// <summary>
    /// Not persisted; recounted on every read by enumerating both inherited link sequences, so
    /// links of every relation category count, not just hyperlinks.
    /// </summary>
    [NotMapped]
    public int Density
    {
      get { return (IncomingLinks.Count() + OutgoingLinks.Count()); }
    }

    [NotMapped]
    public int Grounding
    {
      get
      {
        // Quotations always report 0 for this interface member.
        return 0;
      }
    }

    /// <summary>
    /// Refreshes the hyperlink flags and Density after coding changes; Grounding is not raised
    /// because it does not change.
    /// </summary>
    internal override void RecordCodingModification()
    {
      RaisePropertyChanged("HasIncomingHyperlinks");
      RaisePropertyChanged("HasOutgoingHyperlinks");
      RaisePropertyChanged("Density");
    }

    #endregion

    public override NeighborhoodOption SupportedCollectNeighborsOptions
    {
      get
      {
        // Bit flags combined with OR; callers test membership of each neighbor kind.
        return (NeighborhoodOption.Sources | NeighborhoodOption.Codes | NeighborhoodOption.Quotations |
                NeighborhoodOption.Memos | NeighborhoodOption.Common);
      }
    }

    protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
    {
      // Adds the source document to the base neighbors unless Document is excluded; a memo source
      // is not added here.
      base.CollectNeighbors(neighbors, exclude);

      if (!exclude.Contains(EntityType.Document))
      {
        var src = Source as Document;
        if (src != null)
          neighbors.Add(src);
      }
    }

    protected override IEnumerable<Entity> CollectSourcesNeighbors()
    {
      // When Source is null, the returned set holds a single null entry, since HashSet accepts
      // null.
      HashSet<Entity> relatedSources = new HashSet<Entity>()
      {
        Source
      };

      return relatedSources;
    }

    public override string Format(EntityStringFormat format)
    {
      // Formatting is delegated entirely to EntityFormatter.
      return EntityFormatter.FormatQuotation(this, format);
    }

    #region Properties

    public QuotationDefinition Definition
    {
      // The cast holds because DefinitionOverride returns the Quotation class definition.
      get { return (QuotationDefinition)DefinitionOverride; }
    }

    /// <summary>
    /// Read from the current model definition on every access.
    /// </summary>
    private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Quotation;

    /// <summary>
    /// Supplies the nested Properties class as the value store the property definitions below read
    /// and write.
    /// </summary>
    protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage() => new Properties();

    /// <summary>
    /// Marks PlainText as shortened; GetDisplayName then appends an ellipsis.
    /// </summary>
    public bool IsAbbreviated
    {
      get { return GetProperty(Properties.IsAbbreviatedProperty); }
      set { SetProperty(Properties.IsAbbreviatedProperty, value); }
    }

    /// <summary>
    /// Shown after the colon in DisplayNumber and used as the tie-breaker in ReferenceComparer.
    /// </summary>
    public int Number
    {
      get { return GetProperty(Properties.NumberProperty); }
      set { SetProperty(Properties.NumberProperty, value); }
    }

    public string PlainText
    {
      get { return GetProperty(Properties.PlainTextProperty); }
      set { SetProperty(Properties.PlainTextProperty, value); }
    }

    /// <summary>
    /// Hidden from editors and settable only inside this class; an empty value makes IsDeleted
    /// true.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Guid LayerId
    {
      get { return GetProperty(Properties.LayerIdProperty); }
      private set { SetProperty(Properties.LayerIdProperty, value); }
    }

    /// <summary>
    /// Not mapped to storage; it is resolved through the layer relation, whose id half is LayerId.
    /// </summary>
    [NotMapped]
    public Layer Layer
    {
      get { return GetProperty(Properties.LayerProperty); }
      set { SetProperty(Properties.LayerProperty, value); }
    }

    /// <summary>
    /// Id that CheckDataIntegrity requires to resolve to an existing Location.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Guid LocationId
    {
      get { return GetProperty(Properties.LocationIdProperty); }
      private set { SetProperty(Properties.LocationIdProperty, value); }
    }

    /// <summary>
    /// Not mapped; the resolved location read by UpdateLocation, the comparers and the proximity
    /// members.
    /// </summary>
    [NotMapped]
    public Location Location
    {
      get { return GetProperty(Properties.LocationProperty); }
      set { SetProperty(Properties.LocationProperty, value); }
    }

    /// <summary>
    /// Per-instance storage plus the definition classes that map each property name onto one
    /// private field of it.
    /// </summary>
    public class Properties : Entity.Properties
    {
      /// <summary>
      /// Each definition class keeps its QuotationDefinition in Class and reads or writes its
      /// backing field directly.
      /// </summary>
      public sealed class IsAbbreviatedPropertyDefinition : PropertyDefinition<Quotation, Properties, bool>
      {
        internal IsAbbreviatedPropertyDefinition(QuotationDefinition @class)
          : base(@class, "IsAbbreviated")
        {
          Class = @class;
        }

        public QuotationDefinition Class { get; }

        protected override Boolean GetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                    CoreFramework.Transactions.Transaction transaction)
        {
          return propertyStorage.IsAbbreviated;
        }

        protected override void SetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction, Boolean value)
        {
          propertyStorage.IsAbbreviated = value;
        }
      }

      /// <summary>
      /// Id half of the layer relation; LayerRelationDefinition returns it as
      /// RelatedObjectIdProperty.
      /// </summary>
      public sealed class LayerIdPropertyDefinition : ManyToOneIdPropertyDefinition<Quotation, Properties>
      {
        internal LayerIdPropertyDefinition(QuotationDefinition @class)
          : base(@class, "LayerId")
        {
          Class = @class;
        }

        public QuotationDefinition Class { get; }

        protected override Guid GetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction)
        {
          return propertyStorage.LayerId;
        }

        protected override void SetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction, Guid value)
        {
          propertyStorage.LayerId = value;
        }
      }

      public sealed class LocationIdPropertyDefinition : ManyToOneIdPropertyDefinition<Quotation, Properties>
      {
        internal LocationIdPropertyDefinition(QuotationDefinition @class)
          : base(@class, "LocationId")
        {
          Class = @class;
        }

        public QuotationDefinition Class { get; }

        protected override Guid GetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction)
        {
          return propertyStorage.LocationId;
        }

        protected override void SetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction, Guid value)
        {
          propertyStorage.LocationId = value;
        }
      }

      public sealed class NumberPropertyDefinition : PropertyDefinition<Quotation, Properties, int>
      {
        internal NumberPropertyDefinition(QuotationDefinition @class) : base(@class, "Number")
        {
          Class = @class;
        }

        public QuotationDefinition Class { get; }

        protected override Int32 GetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                  CoreFramework.Transactions.Transaction transaction)
        {
          return propertyStorage.Number;
        }

        protected override void SetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction, Int32 value)
        {
          propertyStorage.Number = value;
        }
      }

      public sealed class PlainTextPropertyDefinition : PropertyDefinition<Quotation, Properties, string>
      {
        internal PlainTextPropertyDefinition(QuotationDefinition @class)
          : base(@class, "PlainText")
        {
          Class = @class;
        }

        public QuotationDefinition Class { get; }

        protected override String GetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                   CoreFramework.Transactions.Transaction transaction)
        {
          return propertyStorage.PlainText;
        }

        protected override void SetPropertyValue(Quotation propertyObject, Properties propertyStorage,
                                                 CoreFramework.Transactions.Transaction transaction, String value)
        {
          propertyStorage.PlainText = value;
        }
      }

      /// <summary>
      /// Many-to-one link to Layer, declared with the layer's QuotationsRelation as its opposite
      /// end; related objects are fetched by id from the repository's Layer cache.
      /// </summary>
      public sealed class LayerRelationDefinition : ManyToOneRelationDefinition<Quotation, Properties, Layer>
      {
        internal LayerRelationDefinition(QuotationDefinition @class)
          : base(@class, @"Layer", @class.Model.Layer)
        {
          Class = @class;
          RelatedClass = @class.Model.Layer;
        }

        public QuotationDefinition Class { get; }

        public LayerDefinition RelatedClass { get; }

        public override IOneToManyRelationDefinition<Layer, Quotation> RelatedRelation
        {
          get { return RelatedClass.QuotationsRelation; }
        }

        public override ManyToOneIdPropertyDefinition<Quotation, Properties> RelatedObjectIdProperty
        {
          get { return Class.LayerIdProperty; }
        }

        protected override ObjectReference<Layer> GetObjectReference(Quotation propertyObject,
                                                                     Properties propertyStorage,
                                                                     CoreFramework.Transactions.Transaction
                                                                       transaction)
        {
          return propertyStorage.Layer;
        }

        protected override ObjectReference<Layer> SetObjectReference(Quotation propertyObject,
                                                                     Properties propertyStorage,
                                                                     CoreFramework.Transactions.Transaction
                                                                       transaction, ObjectReference<Layer> objectReference)
        {
          // Replaces the stored reference atomically with a full memory barrier, then returns the
          // value it stored.
          Interlocked.Exchange(ref propertyStorage.Layer, objectReference);
          return objectReference;
        }

        protected override Layer GetRelatedObject(Quotation propertyObject, Guid id)
        {
          return propertyObject.Library.Repository.GetCache<Layer>().GetItem(id);
        }
      }

      /// <summary>
      /// Same shape as the layer relation, except that RelatedRelation is null, so no reverse
      /// relation from Location is declared.
      /// </summary>
      public sealed class LocationRelationDefinition : ManyToOneRelationDefinition<Quotation, Properties, Location>
      {
        internal LocationRelationDefinition(QuotationDefinition @class)
          : base(@class, @"Location", @class.Model.Location)
        {
          Class = @class;
          RelatedClass = @class.Model.Location;
        }

        public QuotationDefinition Class { get; }

        public LocationDefinition RelatedClass { get; }

        /// <sumary>No relation defined</sumary>
        public override IOneToManyRelationDefinition<Location, Quotation> RelatedRelation => null;

        public override ManyToOneIdPropertyDefinition<Quotation, Properties> RelatedObjectIdProperty
        {
          get { return Class.LocationIdProperty; }
        }

        protected override ObjectReference<Location> GetObjectReference(Quotation propertyObject, Properties propertyStorage,
                                                                        CoreFramework.Transactions.Transaction transaction)
        {
          return propertyStorage.Location;
        }

        protected override ObjectReference<Location>
          SetObjectReference(Quotation propertyObject, Properties propertyStorage,
                             CoreFramework.Transactions.Transaction transaction, ObjectReference<Location> objectReference)
        {
          Interlocked.Exchange(ref propertyStorage.Location, objectReference);
          return objectReference;
        }

        protected override Location GetRelatedObject(Quotation propertyObject, Guid id)
        {
          // Resolves the location by id from the repository's Location cache.
          return propertyObject.Library.Repository.GetCache<Location>().GetItem(id);
        }
      }

      public Properties() { }

      /// <summary>
      /// Static readonly fields are set once, when the type is initialized, from the definitions
      /// held by AtlasModelDefinition.Current at that moment.
      /// </summary>
      internal static readonly IsAbbreviatedPropertyDefinition IsAbbreviatedProperty =
        AtlasModelDefinition.Current.Quotation.IsAbbreviatedProperty;

      internal static readonly NumberPropertyDefinition NumberProperty =
        AtlasModelDefinition.Current.Quotation.NumberProperty;

      internal static readonly PlainTextPropertyDefinition PlainTextProperty =
        AtlasModelDefinition.Current.Quotation.PlainTextProperty;

      internal static readonly LayerIdPropertyDefinition LayerIdProperty =
        AtlasModelDefinition.Current.Quotation.LayerIdProperty;

      internal static readonly LayerRelationDefinition LayerProperty =
        AtlasModelDefinition.Current.Quotation.LayerRelation;

      internal static readonly LocationIdPropertyDefinition LocationIdProperty =
        AtlasModelDefinition.Current.Quotation.LocationIdProperty;

      internal static readonly LocationRelationDefinition LocationProperty =
        AtlasModelDefinition.Current.Quotation.LocationRelation;

      /// <summary>
      /// Raw backing values, touched only by the definition classes above.
      /// </summary>
      private bool IsAbbreviated;
      private int Number;
      private string PlainText;
      private Guid LayerId;
      private ObjectReference<Layer> Layer;
      private Guid LocationId;
      private ObjectReference<Location> Location;
    }

    #endregion

    #region Data integrity and model consistency check declarations

    /// <summary>
    /// After the base visit, Location is visited as a primary relation and Layer as a secondary
    /// one.
    /// </summary>
    internal override void AcceptPrimary(ProjectVisitorHelper visitor)
    {
      base.AcceptPrimary(visitor);
      visitor.VisitPrimary(Location, this);
    }

    internal override void AcceptSecondary(ProjectVisitorHelper visitor)
    {
      base.AcceptSecondary(visitor);
      visitor.VisitSecondary(Layer, this);
    }

    /// <summary>
    /// A quotation counts as deleted once it no longer refers to any layer.
    /// </summary>
    public override bool IsDeleted => (LayerId == Guid.Empty);

    /// <summary>
    /// Verifies that both stored ids resolve to existing items, in addition to the base checks.
    /// </summary>
    internal override void CheckDataIntegrity(IntegrityCheckContext context)
    {
      base.CheckDataIntegrity(context);
      context.CheckItemExists<Layer>(this, LayerId, "LayerId");
      context.CheckItemExists<Location>(this, LocationId, "LocationId");
    }

    /// <summary>
    /// Requires the resolved Layer and Location to be non-null.
    /// </summary>
    internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
      base.CheckModelIntegrity(context, primaryRelationReachable);
      context.CheckNotNull(this, Layer, "Layer");
      context.CheckNotNull(this, Location, "Location");
    }

    #endregion

    #region PropertyChanged notifications

    public string DisplayName
    {
      get { return GetDisplayName(true); }
    }

    /// <summary>
    /// Falls back from name to plain text to source name, then to the empty string. Example: no
    /// name, PlainText "We started", IsAbbreviated true gives "We started…", or "We started" with
    /// includeAbbreviation false.
    /// </summary>
    public string GetDisplayName(bool includeAbbreviation)
    {
      var name = Name;
      if (!String.IsNullOrEmpty(name))
        return name;

      name = PlainText;
      if (!String.IsNullOrEmpty(name))
        return (IsAbbreviated && includeAbbreviation) ? (name + "…".NlsNeutral()) : name;

      return Layer?.Source?.Name ?? String.Empty;
    }

    public string DisplayNumber
    {
      // Example: document 4, quotation 7 gives "4:7"; a memo-sourced quotation gives "0:7".
      // Formatted with the current culture.
      get { return String.Format(CultureInfo.CurrentCulture, "{0}:{1}".NlsNeutral(), DocumentNumber, Number); }
    }

    public string FullDisplayName
    {
      // Joins the number and display name with one space, for example "4:7 We started…".
      get { return DisplayNumber + " ".NlsNeutral() + DisplayName; }
    }

    /// <summary>
    /// Number, then name and plain text each followed by a space, or the source name when both are
    /// empty. Example: "4:7", name "Intro", text "We started" gives "4:7 Intro We started " with a
    /// trailing space; no ellipsis is added.
    /// </summary>
    public string SearchCriteriaContent
    {
      get
      {
        var result = String.Empty;

        // The writer is disposed by using, after its text has been copied to result.
        using (var writer = new System.IO.StringWriter())
        {
          writer.Write(DisplayNumber);
          writer.Write(" ");
          if (String.IsNullOrEmpty(Name) && String.IsNullOrEmpty(PlainText))
          {
            writer.Write(Layer?.Source?.Name ?? String.Empty);
          }
          else
          {
            if (!String.IsNullOrEmpty(Name))
            {
              writer.Write(Name);
              writer.Write(" ");
            }

            if (!String.IsNullOrEmpty(PlainText))
            {
              writer.Write(PlainText);
              writer.Write(" ");
            }
          }

          result = writer.ToString();
        }

        return result;
      }
    }

    /// <summary>
    /// Runs once at type initialization, so these handlers stay subscribed for the life of the
    /// process; each returns early while the object cache is loading, so bulk materialization
    /// raises no notifications.
    /// </summary>
    static Quotation()
    {
      // Entity.Name property
      Entity.Properties.NameProperty.Changing +=
        delegate (object sender, PropertyDefinition<Entity, string>.PropertyChangingEventArgs e)
        {
          if (ObjectCache.IsLoading)
            return;
          // The Name event fires for every Entity: a quotation rename affects only that quotation,
          // while a document rename touches every quotation in every layer of it, because the
          // source name is the last fallback for DisplayName.
          var quot = e.Object as Quotation;
          if (quot != null)
          {
            quot.RaisePropertyChanged("DisplayName");
            quot.RaisePropertyChanged("FullDisplayName");
            quot.RaisePropertyChanged("SearchCriteriaContent");
          }
          else
          {
            var document = e.Object as Document;
            if (document != null)
            {
              foreach (Layer l in document.Layers)
              {
                foreach (Quotation q in l.Quotations)
                {
                  q.RaisePropertyChanged("DisplayName");
                  q.RaisePropertyChanged("FullDisplayName");
                  q.RaisePropertyChanged("SearchCriteriaContent");
                }
              }
            }
          }
        };

      Quotation.Properties.PlainTextProperty.Changing +=
        delegate (object sender, PropertyDefinition<Quotation, string>.PropertyChangingEventArgs e)
        {
          if (ObjectCache.IsLoading)
            return;
          // Plain text feeds the display name and search string but not the number.
          e.Object.RaisePropertyChanged("DisplayName");
          e.Object.RaisePropertyChanged("FullDisplayName");
          e.Object.RaisePropertyChanged("SearchCriteriaContent");
        };

      Quotation.Properties.IsAbbreviatedProperty.Changing +=
        delegate (object sender, PropertyDefinition<Quotation, bool>.PropertyChangingEventArgs e)
        {
          if (ObjectCache.IsLoading)
            return;
          e.Object.RaisePropertyChanged("DisplayName");
          e.Object.RaisePropertyChanged("FullDisplayName");
          e.Object.RaisePropertyChanged("SearchCriteriaContent");
        };

      Quotation.Properties.NumberProperty.Changing +=
        delegate (object sender, PropertyDefinition<Quotation, int>.PropertyChangingEventArgs e)
        {
          if (ObjectCache.IsLoading)
            return;
          // Only the numeric part and the strings built from it depend on Number.
          e.Object.RaisePropertyChanged("DisplayNumber");
          e.Object.RaisePropertyChanged("FullDisplayName");
          e.Object.RaisePropertyChanged("SearchCriteriaContent");
        };
      
      // A different layer can mean a different source, which changes both the fallback name and
      // the document number.
      Quotation.Properties.LayerProperty.Changing += delegate (object sender, PropertyDefinition<Quotation, Layer>.PropertyChangingEventArgs e)
        {
          if (ObjectCache.IsLoading)
            return;
          e.Object.RaisePropertyChanged("DisplayName");
          e.Object.RaisePropertyChanged("DisplayNumber");
          e.Object.RaisePropertyChanged("FullDisplayName");
          e.Object.RaisePropertyChanged("SearchCriteriaContent");
        };

      // When a layer gets a new source, every quotation on it may get a new document number and
      // fallback name.
      Layer.Properties.SourceProperty.Changing += delegate (object sender, PropertyDefinition<Layer, Source>.PropertyChangingEventArgs e)
      {
        if (ObjectCache.IsLoading)
          return;
        foreach (Quotation quot in e.Object.Quotations)
        {
          quot.RaisePropertyChanged("DisplayName");
          quot.RaisePropertyChanged("DisplayNumber");
          quot.RaisePropertyChanged("FullDisplayName");
          quot.RaisePropertyChanged("SearchCriteriaContent");
        }
      };

      // Renumbering a document changes DisplayNumber for all of its quotations; their names are
      // unaffected.
      Document.Properties.NumberProperty.Changing +=
        delegate (object sender, PropertyDefinition<Document, int>.PropertyChangingEventArgs e)
        {
          if (ObjectCache.IsLoading)
            return;
          foreach (Layer l in (e.Object as Document).Layers)
          {
            foreach (Quotation q in l.Quotations)
            {
              q.RaisePropertyChanged("DisplayNumber");
              q.RaisePropertyChanged("FullDisplayName");
              q.RaisePropertyChanged("SearchCriteriaContent");
            }
          }
        };
    }

    #endregion

    /// <summary>
    ///   Checks the data integrity of a deleted object.
    /// </summary>
    internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
      base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
      // For a deleted quotation, reports a Layer reference that points to a deleted object.
      context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Layer, "Layer");
    }

    internal void LinkedFromMemo(Memo source)
    {
      _IncomingMemos.Add(source);
    }

    /// <summary>
    /// An incoming quotation link goes into both the incoming set and the either-direction
    /// LinkedQuotations set.
    /// </summary>
    internal void LinkedFromQuotation(Quotation source)
    {
      _IncomingQuotations.Add(source);
      _LinkedQuotations.Add(source);
    }

    internal void LinkedFromCode(Tag source)
    {
      _IncomingCodes.Add(source);
    }

    internal void LinkedToQuotation(Quotation target)
    {
      // Mirror of LinkedFromQuotation for the outgoing direction.
      _OutgoingQuotations.Add(target);
      _LinkedQuotations.Add(target);
    }

    /// <summary>
    /// new hides an inherited member of the same name, so a call through a base-typed reference
    /// does not reach this method.
    /// </summary>
    internal new void RemovedLinkFromMemo(Memo source)
    {
      _IncomingMemos.Remove(source);
    }

    internal void RemovedLinkFromQuotation(Quotation source)
    {
      // LinkedQuotations keeps the quotation while a link in the other direction remains.
      _IncomingQuotations.Remove(source);
      // Example: A and B link to each other; when A's link to B is removed, B drops A from
      // IncomingQuotations but keeps it in LinkedQuotations, because B still links out to A.
      if (!_OutgoingQuotations.Contains(source))
        _LinkedQuotations.Remove(source);
    }

    internal void RemovedLinkFromCode(Tag source)
    {
      _IncomingCodes.Remove(source);
    }

    internal void RemovedLinkToQuotation(Quotation target)
    {
      _OutgoingQuotations.Remove(target);
      // Mirror rule: the target stays in LinkedQuotations while it still links to this quotation.
      if (!_IncomingQuotations.Contains(target))
        _LinkedQuotations.Remove(target);
    }
  }
}
