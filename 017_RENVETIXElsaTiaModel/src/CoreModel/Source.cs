/*
 * Models an abstract material source: a medium reference, a set of layers and a quotation counter,
 * all read and written through property and relation definitions taken from the current model
 * definition. The public accessors call GetProperty/SetProperty with the static definitions held
 * in the nested Properties class, and those definitions read and write the matching storage
 * fields. Layer lookups treat number 1 as the default and fall back to the first layer in the set.
 * Quotation numbering advances the stored highwater mark, and the integrity check requires a name,
 * a medium and a default layer.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	/// <summary>
	/// Represents an abstract base class for all material sources.
	/// </summary>
	[InternalDoNotObfuscate]
	public abstract class Source : Entity
	{
		#region Constructors

		// NOTE: Required for Code-First
		private Source()
			: this(InstantiationReason.Materialization, Guid.Empty, null, null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Source"/> class.
		/// </summary>
		protected Source(InstantiationReason reason, Guid id, string name, User? author, User? owner)
			: base(reason, id, name, author, owner)
		{
		}

		#endregion


		#region ActiveLayer

		/// <summary>
		/// Returns the first layer in the set's enumeration order, whatever its number, so it can
		/// differ from DefaultLayer when layer 1 is not enumerated first.
		/// </summary>
		public Layer? ActiveLayer()
		{
			// Without this guard First would throw InvalidOperationException on an empty set; here
			// an empty set yields null.
			if (this.Layers.Count == 0) return null;

			return this.Layers.First();
		}

		#endregion

		#region DefaultLayer

		/// <summary>
		/// Returns the default layer of the source.
		/// </summary>
		/// <returns>The <see cref="Layer"/> identified as the default layer.</returns>
		public Layer? DefaultLayer()
		{
			// GetLayer(null) looks for layer number 1; if none exists, the first enumerated layer
			// is used, so layers numbered 2 and 3 yield whichever comes first. Null results only
			// when Layers is empty.
			var defaultLayer = GetLayer(null) ?? this.Layers.FirstOrDefault();
			return defaultLayer;
		}

		#endregion

		#region AutoNumberQuotation

		/// <summary>
		/// Assigns a number increased by one from the highwater mark and sets the <paramref name="quotation"/>.<see cref="Quotation.Number"/> property.
		/// </summary>
		/// <param name="quotation">The <see cref="Quotation"/> to assign the number to.</param>
		public void AutoNumberQuotation(Quotation quotation)
		{
			Contract.RequiresNotNull(quotation, "quotation");

			// Pre-increment stores the new mark and hands it out: with a mark of 5 the quotation
			// gets 6 and the mark becomes 6. Each call raises the mark by one, and no existing
			// quotation numbers are checked.
			quotation.Number = ++this.QuotationHighwaterMark;
		}
		#endregion

		#region FindFirstQuotationOrDefault

		/// <summary>
		/// Returns the first <see cref="Quotation"/> in the source matching the <paramref name="location"/> or <c>null</c>.
		/// </summary>
		/// <param name="location">The <paramref name="location"/> to check.</param>
		/// <returns>The first quotation with the given location or <c>null</c>.</returns>
		public Quotation? FindFirstQuotationOrDefault(ILocation location)
		{
			// Searches the layers in enumeration order and stops at the first layer holding a
			// matching quotation; with no layers or no match the initial null is returned.
			Quotation? result = null;
			foreach (var layer in Layers)
			{
				// The match relies on the Equals implementation of each quotation's location.
				result = layer.Quotations.FirstOrDefault(q => q.Location.Equals(location));
				if (result != null)
					return result;
			}

			return result;
		}
		#endregion

		#region GetLayer

		/// <summary>
		/// A null number is treated as 1, so GetLayer(null) and GetLayer(1) return the same layer;
		/// if several layers share a number, the first enumerated one wins.
		/// </summary>
		public Layer? GetLayer(int? number) => Layers.FirstOrDefault(layer => layer.Number == (number ?? 1));

		#endregion

		#region AddLayer

		/// <summary>
		/// Adds the layer without checking its number, so duplicate numbers are possible and affect
		/// GetLayer as noted above.
		/// </summary>
		public void AddLayer(Layer layer) => Layers.Add(layer);

		#endregion

		#region Properties

		[NotMapped]
		public bool HasTextualContent
		{
			get
			{
				// A source with no medium reports no textual content instead of throwing.
				if (Medium is null) return false;
				return Medium.ContainsTextualContent;
			}
		}

		[NotMapped]
		public virtual bool IsTranscript => false;

		#endregion

		#region CheckModelIntegrity
		/// <summary>
		/// Runs the base checks first, then requires a non-empty name, a medium and a default
		/// layer.
		/// </summary>
		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
			context.CheckNotEmpty(this, Name, nameof(Name));
			context.CheckNotNull(this, this.Medium, nameof(Medium));

			// Because DefaultLayer falls back to any layer, this check fails only when Layers is
			// empty.
			context.CheckNotNull(this, this.DefaultLayer(), nameof(DefaultLayer));
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Casts DefinitionOverride, which returns the Source definition of the current model, to
		/// its specific type.
		/// </summary>
		public new SourceDefinition Definition => (SourceDefinition)DefinitionOverride;
		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Source;

		/// <summary>
		/// Supplies the nested Properties storage, so the static definitions below find the
		/// MediumId, Medium and QuotationHighwaterMark fields they read and write.
		/// </summary>
		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage() => new Properties();

		#endregion

		public new class Properties : Entity.Properties
		{
			#region Fields
			/// <summary>
			/// These static definitions are read from AtlasModelDefinition.Current when Properties
			/// is initialized, so they bind to whatever model definition is current at that moment.
			/// </summary>
			internal static readonly QuotationHighwaterMarkPropertyDefinition QuotationHighwaterMarkProperty = AtlasModelDefinition.Current.Source.QuotationHighwaterMarkProperty;
			internal int QuotationHighwaterMark;
			internal static readonly MediumIdPropertyDefinition MediumIdProperty = AtlasModelDefinition.Current.Source.MediumIdProperty;
			internal Guid MediumId;
			internal static readonly MediumRelationDefinition MediumProperty = AtlasModelDefinition.Current.Source.MediumRelation;
			/// <summary>
			/// Replaced through Interlocked.Exchange in MediumRelationDefinition; null means no
			/// medium reference is held.
			/// </summary>
			internal ObjectReference<Medium>? Medium;
			#endregion

			public sealed class MediumIdPropertyDefinition : ManyToOneIdPropertyDefinition<Source, Properties>
			{
				public SourceDefinition Class { get; }

				internal MediumIdPropertyDefinition(SourceDefinition @class)
					: base(@class, "MediumId")
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(Source propertyObject, Properties propertyStorage, Transaction transaction)
					=> propertyStorage.MediumId;

				protected override void SetPropertyValue(Source propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
					=> propertyStorage.MediumId = value;
			}

			public sealed class QuotationHighwaterMarkPropertyDefinition : PropertyDefinition<Source, Properties, int>
			{
				public SourceDefinition Class { get; }

				internal QuotationHighwaterMarkPropertyDefinition(SourceDefinition @class)
					: base(@class, "QuotationHighwaterMark")
				{
					Class = @class;
				}

				protected override int GetPropertyValue(Source propertyObject, Properties propertyStorage, Transaction transaction)
					=> propertyStorage.QuotationHighwaterMark;

				protected override void SetPropertyValue(Source propertyObject, Properties propertyStorage, Transaction transaction, int value)
					=> propertyStorage.QuotationHighwaterMark = value;
			}

			/// <summary>
			/// Links a source to its layers; the inverse is the layer definition's SourceRelation.
			/// </summary>
			public sealed class LayersRelationDefinition : OneToManyRelationDefinition<Source, Layer>
			{
				public SourceDefinition Class { get; }

				public LayerDefinition RelatedClass { get; }

				public override IManyToOneRelationDefinition<Layer, Source> RelatedRelation => RelatedClass.SourceRelation;

				internal LayersRelationDefinition(SourceDefinition @class)
					: base(@class, "Layers", @class.Model.Layer)
				{
					Class = @class;
					RelatedClass = @class.Model.Layer;
				}

				public override ModelOneToManySet<Layer, Source> GetRelatedObjects(Source @object)
				{
					Contract.RequiresNotNull(@object, "object");
					// Returns the set created in InitializeCollectionProperties, so it is only
					// available after that method has run.
					return @object._Layers;
				}
			}

			public sealed class MediumRelationDefinition : ManyToOneRelationDefinition<Source, Properties, Medium>
			{
				public SourceDefinition Class { get; }

				public MediumDefinition RelatedClass { get; }

				/// <summary>
				/// No inverse relation exists, so a medium does not track the sources that
				/// reference it.
				/// </summary>
				public override IOneToManyRelationDefinition<Medium, Source>? RelatedRelation => null;

				/// <summary>
				/// The relation's id is kept in the MediumId property, which is why MediumId and
				/// Medium are defined separately.
				/// </summary>
				public override ManyToOneIdPropertyDefinition<Source, Properties> RelatedObjectIdProperty => Class.MediumIdProperty;

				internal MediumRelationDefinition(SourceDefinition @class)
					: base(@class, "Medium", @class.Model.Medium)
				{
					Class = @class;
					RelatedClass = @class.Model.Medium;
				}

				protected override ObjectReference<Medium>? GetObjectReference(Source propertyObject, Properties propertyStorage, Transaction transaction)
					=> propertyStorage.Medium;

				protected override ObjectReference<Medium>? SetObjectReference(Source propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Medium>? objectReference)
				{
					// Swaps the field atomically and returns the reference just stored, not the
					// previous one.
					Interlocked.Exchange(ref propertyStorage.Medium, objectReference);
					return objectReference;
				}

				protected override Medium? GetRelatedObject(Source propertyObject, Guid id)
					=> propertyObject.Library.Repository.GetCache<Medium>().GetItem(id);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid MediumId
		{
			get => GetProperty<Source, Guid>(Properties.MediumIdProperty);

			// The setter is private, so outside code changes the medium through the Medium
			// property rather than by id.
			private set => SetProperty(Properties.MediumIdProperty, value);
		}

		[NotMapped]
		public Medium? Medium
		{
			get => GetProperty(Properties.MediumProperty);

			set => SetProperty(Properties.MediumProperty, value);
		}

		[NotMapped]
		public ProjectLibraryObjectRelationshipSet<Layer, Source> Layers => _Layers;
		[NotMapped]
		private ProjectLibraryObjectRelationshipSet<Layer, Source> _Layers;

		public int QuotationHighwaterMark
		{
			get => GetProperty(Properties.QuotationHighwaterMarkProperty);
			set => SetProperty(Properties.QuotationHighwaterMarkProperty, value);
		}
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();

			// The base initialization runs first; Layers stays null until this assignment, so code
			// touching Layers earlier would fail.
			_Layers = new ProjectLibraryObjectRelationshipSet<Layer, Source>(this, Definition.LayersRelation);
		}
	}
}
