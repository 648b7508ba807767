/*
 * Links a text document to a multimedia medium through a set of synchro points, each pairing a
 * text location with a multimedia location. The object's stored values live in the nested
 * Properties storage and are read and written through static definition objects taken from
 * AtlasModelDefinition.Current. Those definitions also resolve stored ids to Medium and Document
 * objects via the library repository cache. The constructors set the document and medium and fill
 * the synchro point set, which exists once InitializeCollectionProperties has run. The other
 * methods copy the points onto another document, compare two point sets, or replace one set with
 * copies of another, and the visitor hooks walk the related objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public class TranscriptExtension : ProjectLibraryObject, IMediaClient
    {
	    /// <summary>
	    /// Backing set for SynchroPoints. It stays null until InitializeCollectionProperties
	    /// creates it, and SynchroPointsRelationDefinition hands out this same instance as the
	    /// relation's members.
	    /// </summary>
	    [NotMapped] private ProjectLibraryObjectRelationshipSet<SynchroPoint, TranscriptExtension> _SynchroPoints;

		/// <summary>
		/// Exposes MultimediaMedium under the IMediaClient contract, so reads and writes through
		/// the interface reach the same stored relation.
		/// </summary>
		[NotMapped]
		Medium IMediaClient.Medium
		{
			get => MultimediaMedium;
			set => MultimediaMedium = value;
		}

	    /// <summary>
	    /// Builds with InstantiationReason.Materialization and Guid.Empty as the id, unlike the
	    /// internal constructor, which draws a fresh Guid.
	    /// </summary>
	    private TranscriptExtension() : this(InstantiationReason.Materialization, System.Guid.Empty) {}

	    private TranscriptExtension(InstantiationReason reason, System.Guid id) : base(reason, id) {}
	    /// <summary>
	    /// Every object created through this path gets a new random id from Guid.NewGuid.
	    /// </summary>
	    internal TranscriptExtension(InstantiationReason reason) : this(reason, System.Guid.NewGuid()) {}

	    /// <summary>
	    /// Turns each pair into a new SynchroPoint, with the text location as key and the
	    /// multimedia location as value, and then delegates. The result is not assigned to
	    /// textDocument, because assignToTextDocument keeps its false default.
	    /// </summary>
	    public TranscriptExtension(Document textDocument, Medium multimediaMedium, IEnumerable<KeyValuePair<TextLocation, MultimediaLocation>> locations) :
		    this(textDocument, multimediaMedium, locations.Select(l => new SynchroPoint(l.Key, l.Value))) { }

	    /// <summary>
	    /// Construct a new transcript extension object.
	    /// </summary>
	    /// <param name="textDocument">The text document that the new transcript extension object will refer to as its associated text transcript. ATTENTION!!! The caller will have to manually assign the object returned by this constructor to the <paramref name="textDocument"/> in order to make this to act as its TranscriptExtension.</param>
	    /// <param name="multimediaMedium">The multimedia medium that the new transcript extension will have to do synchronization with.</param>
	    /// <param name="synchroPoints">A key-value pair collection with a TextLocation as Key and a MultimediaLocation as Value. The TextLocation will be used to construct a SynchroPoint object.</param>
	    /// <param name="assignToTextDocument">Default to False. If set to True, then the created TranscriptExtension object will be assigned to the TextDocument. Be careful, because this constructor can also be used internally to assign the object to the TextDocument.</param>
	    public TranscriptExtension(Document textDocument, Medium multimediaMedium, IEnumerable<SynchroPoint> synchroPoints, bool assignToTextDocument = false) :
		    this(InstantiationReason.Creation)
	    {
		    TextDocument = textDocument;
		    MultimediaMedium = multimediaMedium;
		    // Empties the set before filling it, so the object ends up holding only the given
		    // points.
		    SynchroPoints.Clear();

		    // An empty sequence leaves the set empty. A lazy sequence, such as the Select passed
		    // by the other constructor or by CreateDuplicateOn, is enumerated here rather than
		    // where it was built.
		    if (synchroPoints.Any())
		    {
			    SynchroPoints.AddRange(synchroPoints);
		    }

		    if (assignToTextDocument)
		    {
			    // Only when assignToTextDocument is true does the document point back to this
			    // object; otherwise that link stays one-sided until the caller assigns it.
			    textDocument.TranscriptExtension = this;
		    }
	    }

        /// <summary>
        /// Gives the target document its own TranscriptExtension with the same medium and with
        /// points that share this object's location instances rather than copying them. If the
        /// target already is a transcript, it returns false and changes nothing. Otherwise it
        /// returns the target's IsTranscript as read after the new extension was assigned to it.
        /// </summary>
        internal bool CreateDuplicateOn(Document documentToGetNewTranscriptExtension)
        {
	        if (documentToGetNewTranscriptExtension.IsTranscript)
	        {
		        return false;
	        }

	        // Select is deferred, so the new SynchroPoint objects are created only when the
	        // constructor enumerates this sequence. They reuse the same TextLocation and
	        // MultimediaLocation instances, whereas TakeOverSynchroPointsFrom copies them with
	        // CopyLocation.
	        var copyOfSynchroPoints = SynchroPoints.Select(sp => new SynchroPoint(sp.TextLocation, sp.MultimediaLocation));

	        // This will have the documentToGetNewTranscriptExtension object as its TextDocument object...
	        new TranscriptExtension(documentToGetNewTranscriptExtension, MultimediaMedium, copyOfSynchroPoints, assignToTextDocument: true);
	        return documentToGetNewTranscriptExtension.IsTranscript;
        }

        /// <summary>
        /// Checks if this.SynchroPoints and other.SynchroPoints are the same order and the same position.
        /// </summary>
        /// <param name="other">The transcriptextension object that has to be compared with the current instance regarding synchropoints.</param>
        /// <returns>True if this.SynchroPoints is identic with other.SynchroPoints. False otherwise.</returns>
        public bool ContainsSameSynchroPointsAs(TranscriptExtension other)
        {
	        // Differing counts return false, and so do two empty sets. For example, 0 against 0
	        // points gives false, as does 3 against 4.
	        if (SynchroPoints.Count != other.SynchroPoints.Count || !SynchroPoints.Any())
	        {
		        return false;
	        }

	        // This flag turns true at the first pair whose start or text location differs, and the
	        // method returns its negation, so any mismatch yields false.
	        bool samePositions = false;
	        // Sorting both sets by MultimediaStart makes the result independent of set order.
	        // Points at starts 5,0 and 0,5 line up pairwise as 0 with 0 and 5 with 5. Starts 0,5
	        // against 0,6 stop at i = 1 and return false.
	        var thisSynchroPoints = SynchroPoints.OrderBy(sp => sp.MultimediaStart).ToArray();
	        var otherSynchroPoints = other.SynchroPoints.OrderBy(sp => sp.MultimediaStart).ToArray();

	        for (int i = 0; i < thisSynchroPoints.Length; i++)
	        {
		        SynchroPoint thisSynchroPoint = thisSynchroPoints[i];
		        SynchroPoint otherSynchroPoint = otherSynchroPoints[i];
		        if (thisSynchroPoint.MultimediaStart != otherSynchroPoint.MultimediaStart)
		        {
			        samePositions = true;
			        break;
		        }

		        // TextLocation is compared with !=, which is reference equality unless that type
		        // overloads the operator.
		        if (thisSynchroPoint.TextLocation != otherSynchroPoint.TextLocation)
		        {
			        samePositions = true;
			        break;
		        }
	        }

	        return !samePositions;
        }

        /// <summary>
        /// Copies the SynchroPoints from the specified TranscriptExtension to this object. The SynchroPoints have new Locations instance created.
        /// </summary>
        /// <param name="other">The TranscriptExtension to copy from.</param>
        public void TakeOverSynchroPointsFrom(TranscriptExtension other)
        {
	        // Each existing point is isolated before the set is cleared.
	        foreach (SynchroPoint sp in SynchroPoints)
	        {
		        sp.Isolate();
	        }

	        SynchroPoints.Clear();
	        // Each new point gets copies of the other object's locations, so the two extensions
	        // share no location instances. The Select is read after the Clear, so passing this
	        // very object leaves its set empty.
	        SynchroPoints.AddRange(other.SynchroPoints.Select(sp => new SynchroPoint(sp.TextLocation.CopyLocation(), sp.MultimediaLocation.CopyLocation())));
        }

        /// <summary>
        /// Typed view of DefinitionOverride. The cast holds because the override returns the
        /// model's TranscriptExtension definition.
        /// </summary>
        public new TranscriptExtensionDefinition Definition => (TranscriptExtensionDefinition)DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.TranscriptExtension;

		/// <summary>
		/// Supplies the nested Properties storage, whose private fields the definition classes
		/// below read and write.
		/// </summary>
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
		    return new Properties();
		}

		/// <summary>
		/// Raw id behind MultimediaMedium, settable only privately. The relation definition names
		/// it as its RelatedObjectIdProperty.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Guid MultimediaMediumId
		{
			get => GetProperty<TranscriptExtension, System.Guid>(Properties.MultimediaMediumIdProperty);
			private set => SetProperty(Properties.MultimediaMediumIdProperty, value);
		}

		/// <summary>
		/// Resolved Medium of the relation. The relation definition looks a stored id up in the
		/// repository's Medium cache.
		/// </summary>
		[NotMapped]
		public Medium MultimediaMedium
		{
			get => GetProperty<TranscriptExtension, Medium>(Properties.MultimediaMediumProperty);
			internal set => SetProperty(Properties.MultimediaMediumProperty, value);
		}

		/// <summary>
		/// Raw id behind TextDocument, tied to that relation through RelatedObjectIdProperty.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Guid TextDocumentId
		{
			get => GetProperty<TranscriptExtension, System.Guid>(Properties.TextDocumentIdProperty);
			private set => SetProperty(Properties.TextDocumentIdProperty, value);
		}

		/// <summary>
		/// Resolved Document of the relation, looked up by id in the repository's Document cache.
		/// </summary>
		[NotMapped]
		public Document TextDocument
		{
			get => GetProperty<TranscriptExtension, Document>(Properties.TextDocumentProperty);
			internal set => SetProperty(Properties.TextDocumentProperty, value);
		}

		[NotMapped]
		public ProjectLibraryObjectRelationshipSet<SynchroPoint, TranscriptExtension> SynchroPoints => _SynchroPoints;

		/// <summary>
		/// Base collections are set up first. The SynchroPoints set is then bound to this object
		/// and to the SynchroPoints relation, and the SynchroPoints property returns it from then
		/// on.
		/// </summary>
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			_SynchroPoints = new ProjectLibraryObjectRelationshipSet<SynchroPoint, TranscriptExtension>(this, Definition.SynchroPointsRelation);
	    }

		/// <summary>
		/// After the base visit, the medium and each synchro point are visited as primary objects
		/// with this extension passed alongside.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);

			visitor.VisitPrimary(MultimediaMedium, this);

			foreach (var o in SynchroPoints)
			{
				visitor.VisitPrimary(o, this);
			}
		}

		/// <summary>
		/// The text document is visited only as a secondary object, unlike the medium and the
		/// points.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			visitor.VisitSecondary(TextDocument, this);
		}

	    /// <summary>
	    /// Storage and metadata for the stored values. The static fields bind to the definitions in
	    /// AtlasModelDefinition.Current, and each nested definition class reaches into the private
	    /// fields below.
	    /// </summary>
	    public new class Properties : ProjectLibraryObject.Properties
		{
			internal static readonly MultimediaMediumIdPropertyDefinition MultimediaMediumIdProperty = AtlasModelDefinition.Current.TranscriptExtension.MultimediaMediumIdProperty;
			internal static readonly MultimediaMediumRelationDefinition MultimediaMediumProperty = AtlasModelDefinition.Current.TranscriptExtension.MultimediaMediumRelation;
			internal static readonly TextDocumentIdPropertyDefinition TextDocumentIdProperty = AtlasModelDefinition.Current.TranscriptExtension.TextDocumentIdProperty;
			internal static readonly TextDocumentRelationDefinition TextDocumentProperty = AtlasModelDefinition.Current.TranscriptExtension.TextDocumentRelation;

			/// <summary>
			/// The Guid fields hold the stored keys, and the ObjectReference fields hold the
			/// relation targets that the relation definitions get and swap.
			/// </summary>
			private System.Guid MultimediaMediumId;
			private ObjectReference<Medium> MultimediaMedium;
			private System.Guid TextDocumentId;
			private ObjectReference<Document> TextDocument;

			public sealed class MultimediaMediumIdPropertyDefinition : ManyToOneIdPropertyDefinition<TranscriptExtension, Properties>
			{
				public TranscriptExtensionDefinition Class { get; }

				internal MultimediaMediumIdPropertyDefinition(TranscriptExtensionDefinition @class) : base(@class, nameof(MultimediaMediumId))
				{
					Class = @class;
				}

				protected override System.Guid GetPropertyValue(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.MultimediaMediumId;
				}

				protected override void SetPropertyValue(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, System.Guid value)
				{
					propertyStorage.MultimediaMediumId = value;
				}
			}

			public sealed class TextDocumentIdPropertyDefinition : ManyToOneIdPropertyDefinition<TranscriptExtension, Properties>
			{
				public TranscriptExtensionDefinition Class { get; }

				internal TextDocumentIdPropertyDefinition(TranscriptExtensionDefinition @class) : base(@class, nameof(TextDocumentId))
				{
					Class = @class;
				}

				protected override System.Guid GetPropertyValue(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.TextDocumentId;
				}

				protected override void SetPropertyValue(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, System.Guid value)
				{
					propertyStorage.TextDocumentId = value;
				}
			}

			public sealed class MultimediaMediumRelationDefinition : ManyToOneRelationDefinition<TranscriptExtension, Properties, Medium>
			{
				public TranscriptExtensionDefinition Class { get; }
				public MediumDefinition RelatedClass { get; }

				/// <summary>
				/// Null means Medium has no inverse collection for this relation, so the link is
				/// kept on this side through MultimediaMediumId.
				/// </summary>
				public override IOneToManyRelationDefinition<Medium, TranscriptExtension> RelatedRelation => null;
				public override ManyToOneIdPropertyDefinition<TranscriptExtension, Properties> RelatedObjectIdProperty => Class.MultimediaMediumIdProperty;

				internal MultimediaMediumRelationDefinition(TranscriptExtensionDefinition @class) : base(@class, "MultimediaMedium", @class.Model.Medium)
				{
					Class = @class;
					RelatedClass = @class.Model.Medium;
				}

				protected override ObjectReference<Medium> GetObjectReference(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.MultimediaMedium;
				}

				protected override ObjectReference<Medium> SetObjectReference(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, ObjectReference<Medium> objectReference)
				{
					// Interlocked.Exchange swaps the reference atomically, and the new reference
					// is handed back to the caller.
					System.Threading.Interlocked.Exchange(ref propertyStorage.MultimediaMedium, objectReference);
					return objectReference;
				}

				protected override Medium GetRelatedObject(TranscriptExtension propertyObject, System.Guid id)
				{
					// Resolves an id to a Medium through the owning library's repository cache.
					return propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
				}
			}

			public sealed class SynchroPointsRelationDefinition : OneToManyRelationDefinition<TranscriptExtension, SynchroPoint>
			{
				public TranscriptExtensionDefinition Class { get; }
				public SynchroPointDefinition RelatedClass { get; }

				/// <summary>
				/// The inverse side is SynchroPoint's TranscriptExtension relation, so both ends
				/// describe one link.
				/// </summary>
				public override IManyToOneRelationDefinition<SynchroPoint, TranscriptExtension> RelatedRelation => RelatedClass.TranscriptExtensionRelation;

				internal SynchroPointsRelationDefinition(TranscriptExtensionDefinition @class) : base(@class, "SynchroPoints", @class.Model.SynchroPoint)
				{
					Class = @class;
					RelatedClass = @class.Model.SynchroPoint;
				}

				public override ModelOneToManySet<SynchroPoint, TranscriptExtension> GetRelatedObjects(TranscriptExtension @object)
				{
					// Rejects a null object before reading its backing set, which is the same
					// instance SynchroPoints returns.
					Common.Contract.RequiresNotNull(@object, nameof(@object));

					return @object._SynchroPoints;
				}
			}

			public sealed class TextDocumentRelationDefinition : ManyToOneRelationDefinition<TranscriptExtension, Properties, Document>
			{
				public TranscriptExtensionDefinition Class { get; }
				public DocumentDefinition RelatedClass { get; }

				/// <summary>
				/// No inverse collection exists on Document, so the link lives only in
				/// TextDocumentId and the reference below.
				/// </summary>
				public override IOneToManyRelationDefinition<Document, TranscriptExtension> RelatedRelation => null;
				public override ManyToOneIdPropertyDefinition<TranscriptExtension, Properties> RelatedObjectIdProperty => Class.TextDocumentIdProperty;

				internal TextDocumentRelationDefinition(TranscriptExtensionDefinition @class) : base(@class, "TextDocument", @class.Model.Document)
				{
					Class = @class;
					RelatedClass = @class.Model.Document;
				}

				protected override ObjectReference<Document> GetObjectReference(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.TextDocument;
				}

				protected override ObjectReference<Document> SetObjectReference(TranscriptExtension propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, ObjectReference<Document> objectReference)
				{
					// Swaps the document reference atomically and returns the new one.
					System.Threading.Interlocked.Exchange(ref propertyStorage.TextDocument, objectReference);
					return objectReference;
				}

				protected override Document GetRelatedObject(TranscriptExtension propertyObject, System.Guid id)
				{
					return propertyObject.Library.Repository.GetCache<Document>().GetItem(id);
				}
			}
		}
	}
}
