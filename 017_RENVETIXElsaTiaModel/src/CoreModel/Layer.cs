using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	[InternalDoNotObfuscate]
	public partial class Layer : Entity
	{
		/// <summary>
		/// The default number for a <see cref="Layer"/>.
		/// </summary>
		public const int DefaultNumber = 1;

		#region Overrides of Entity

		/// <summary>
		/// Identifies this entity kind to code that switches on the entity type rather than the
		/// runtime class.
		/// </summary>
		public override EntityType EntityType => EntityType.Layer;

		#endregion

		#region Constructors, Recreation

		/// <summary>
		/// Parameterless constructor for materialization: it starts with an empty id and no name or
		/// users, and the stored values are filled in afterwards.
		/// </summary>
		private Layer()
			: base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
		{
		}

		/// <summary>
		/// A new layer gets no explicit id or number here; both are passed on as null.
		/// </summary>
		public Layer(string name, User author, User owner)
			: this(null, null, name, author, owner)
		{
		}

		/// <summary>
		/// The constructor the others lead to: a null id gets a new one and a null number becomes
		/// <see cref="DefaultNumber"/>.
		/// </summary>
		private Layer(Guid? id, int? number, string name, User author, User owner)
			: base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, author, owner)
		{
			Number = number ?? DefaultNumber;
		}

		/// <summary>
		/// Rebuilds a layer from stored values with a known id and number. The author is not
		/// restored and is passed as null.
		/// </summary>
		public static Layer Recreate(Guid? id, string name, int number, User owner)
		{
			return new Layer(id, number, name, null, owner);
		}

		#endregion
        #region Relation Methods

		/// <summary>
		/// Updates both ends of the relation: the layer's quotation set and the quotation's back
		/// reference to this layer.
		/// </summary>
		public void AddQuotation(Quotation quotation)
		{
			Quotations.Add(quotation);
			quotation.Layer = this;
		}

		#endregion

		#region IntegrityCheck implementation

		/// <summary>
		/// A layer with no source, marked by an empty source id, counts as deleted.
		/// </summary>
		public override bool IsDeleted => SourceId == Guid.Empty;

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);

			// Data level: the stored source id must name an existing Source.
			context.CheckItemExists<Source>(this, SourceId, nameof(SourceId));
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);

			// Model level: the resolved Source reference must not be null.
			context.CheckNotNull(this, Source, nameof(Source));
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

			// The source must not be a deleted object. The reachable flag is passed on so the
			// check can take into account how this layer was reached.
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Source, nameof(Source));
		}

		#endregion IntegrityCheck implementation

		#region Definition and initialization methods

		/// <summary>
		/// Gets the <see cref="ClassDefinition"/> for this type.
		/// </summary>
		/// <remarks>
		/// Definitions are usually obtained via the static Properties accessible from the object instance.
		/// However, sometimes it is necessary to access definitions independent from an instance,
		/// for example, when acting on behalf of a base class (referring to an object of a more derived type).
		/// </remarks>
		public new LayerDefinition Definition => (LayerDefinition)DefinitionOverride;

		/// <summary>
		/// Override this to return the static definition for your class.
		/// See the <see cref="Definition"/> property.
		/// </summary>
		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Layer;

		/// <summary>
		/// Override this to return the new empty property storage object for this class.
		/// </summary>
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		/// <summary>
		/// This <see cref="PropertyObject"/>'s storage for properties, also performing the sub-typing on behalf of
		/// <see cref="PropertyObject.Properties"/>.
		/// </summary>
		public class Properties : Entity.Properties
		{
			/// <summary>
			/// Raw backing values read and written only through the property definitions below.
			/// </summary>
			private int Number;
			private Guid SourceId;
			/// <summary>
			/// Resolved reference that is kept next to the raw SourceId.
			/// </summary>
			private ObjectReference<Source> Source;

			#region Static Property Definition Assignment

			#region Number

			public sealed class NumberPropertyDefinition : PropertyDefinition<Layer, Properties, int>
			{
				public LayerDefinition Class { get; }

				internal NumberPropertyDefinition(LayerDefinition @class)
					: base(@class, nameof(Layer.Number))
				{
					Class = @class;
				}

				#region Overrides of ValuePropertyDefinition<Layer,Properties,int>

				/// <summary>
				/// Reads the stored value directly; the transaction argument is not used here.
				/// </summary>
				protected override int GetPropertyValue(Layer propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Number;
				}

				protected override void SetPropertyValue(Layer propertyObject, Properties propertyStorage, Transaction transaction, int value)
				{
					// Writes the storage field directly; any undo recording is left to the base
					// definition.
					propertyStorage.Number = value;
				}

				#endregion
			}

			internal static readonly NumberPropertyDefinition NumberProperty = AtlasModelDefinition.Current.Layer.NumberProperty;

			#endregion

			#region SourceId

			/// <summary>Implements <see cref="Layer.SourceId"/>.</summary>
			public sealed class SourceIdPropertyDefinition : ManyToOneIdPropertyDefinition<Layer, Properties>
			{
				public LayerDefinition Class { get; }

				internal SourceIdPropertyDefinition(LayerDefinition @class)
					: base(@class, nameof(Layer.SourceId))
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(Layer propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.SourceId;
				}

				protected override void SetPropertyValue(Layer propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.SourceId = value;
				}
			}

			/// <summary>
			/// Shares the single definition instance held by the current model definition.
			/// </summary>
			internal static readonly SourceIdPropertyDefinition SourceIdProperty = AtlasModelDefinition.Current.Layer.SourceIdProperty;

			#endregion

			#region Quotations

			/// <summary>
			/// Implements <see cref="Layer.Quotations"/>.
			/// </summary>
			public sealed class QuotationsRelationDefinition : OneToManyRelationDefinition<Layer, Quotation>
			{
				public LayerDefinition Class { get; }
				public QuotationDefinition RelatedClass { get; }

				/// <summary>
				/// Links to the Layer relation on Quotation, so both sides of the pair describe the
				/// same relationship.
				/// </summary>
				public override IManyToOneRelationDefinition<Quotation, Layer> RelatedRelation => RelatedClass.LayerRelation;

				internal QuotationsRelationDefinition(LayerDefinition @class)
					: base(@class, "Quotations", @class.Model.Quotation)
				{
					Class = @class;
					RelatedClass = @class.Model.Quotation;
				}

				public override ModelOneToManySet<Quotation, Layer> GetRelatedObjects(Layer @object)
				{
					// A null layer fails the contract check before the backing set is read.
					Contract.RequiresNotNull(@object, nameof(@object));
					// Returns the private backing set, which exists only after
					// InitializeCollectionProperties has run.
					return @object._Quotations;
				}
			}

			#endregion

			#region Source

			/// <summary>Implements <see cref="Layer.Source"/>.</summary>
			public sealed class SourceRelationDefinition : ManyToOneRelationDefinition<Layer, Properties, Source>
			{
				public LayerDefinition Class { get; }
				public SourceDefinition RelatedClass { get; }

				public override IOneToManyRelationDefinition<Source, Layer> RelatedRelation => RelatedClass.LayersRelation;

				/// <summary>
				/// Ties this relation to SourceId, so the reference and the raw id describe the
				/// same link.
				/// </summary>
				public override ManyToOneIdPropertyDefinition<Layer, Properties> RelatedObjectIdProperty => Class.SourceIdProperty;

				internal SourceRelationDefinition(LayerDefinition @class)
					: base(@class, nameof(Layer.Source), @class.Model.Source)
				{
					Class = @class;
					RelatedClass = @class.Model.Source;
				}

				/// <summary> Returns the complete <see cref="ObjectReference{TModelObject}" /> for this relation in the given <see cref="ModelObject" />s <see cref="PropertyObject.Properties" />. </summary>
				protected override ObjectReference<Source> GetObjectReference(Layer propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Source;
				}

				/// <summary>
				/// Sets the given <paramref name="objectReference"/> in the given <paramref name="propertyObject"/>s <see cref="PropertyObject.Properties"/>.
				/// </summary>
				/// <param name="propertyObject">The <see cref="ModelObject"/> whose property shall be set.</param>
				/// <param name="propertyStorage">The <see cref="ModelObject"/>'s <see cref="PropertyObject.Properties"/>.</param>
				/// <param name="transaction">The <see cref="Transaction"/> in which the operation shall be recorded to an <see cref="ITransactionHistory"/>.</param>
				/// <param name="objectReference">The new <see cref="ObjectReference{TModelObject}"/> to be set.</param>
				/// <returns>The <see cref="ObjectReference{TModelObject}"/> that was set.</returns>
				protected override ObjectReference<Source> SetObjectReference(Layer propertyObject, Properties propertyStorage, Transaction transaction,
																			   ObjectReference<Source> objectReference)
				{
					// ReSharper disable InconsistentlySynchronizedField
					Interlocked.Exchange(ref propertyStorage.Source, objectReference);
					// ReSharper restore InconsistentlySynchronizedField
					return objectReference;
				}

				/// <summary>Obtains the <see cref="ModelObject"/> from the <paramref name="propertyObject"/>s <see cref="PropertyObject.Library"/> by the given <paramref name="id"/>.</summary>
				/// <param name="propertyObject">The <see cref="ModelObject"/> the <see cref="ManyToOneRelationDefinition{TClassObject,TClassProperties,TRelatedClassObject}.RelatedClass"/> object shall be retrieved for.</param>
				/// <param name="id">The <see cref="Guid"/> of the related object.</param>
				/// <returns>The <see cref="ManyToOneRelationDefinition{TClassObject,TClassProperties,TRelatedClassObject}.RelatedClass"/> object with the given <see cref="Guid"/> from the <paramref name="propertyObject"/>s <see cref="PropertyObject.Library"/>,
				/// or null if there is no object with the given <see cref="Guid"/> in the library.</returns>
				protected override Source GetRelatedObject(Layer propertyObject, Guid id)
				{
					// Looks the id up in the library's Source cache; an unknown id yields null, as
					// the summary above states.
					return propertyObject.Library.Repository.GetCache<Source>().GetItem(id);
				}
			}

			internal static readonly SourceRelationDefinition SourceProperty = AtlasModelDefinition.Current.Layer.SourceRelation;

			#endregion

			#endregion
		}

		#endregion

		#region Types

		#region Properties, fields, accessors

		/// <summary>
		/// Number of the layer.
		/// </summary>
		public int Number
		{
			get => GetProperty(Properties.NumberProperty);

			set => SetProperty(Properties.NumberProperty, value);
		}

		/// <summary>
		/// ID of the <see cref="Source"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid SourceId
		{
			get => GetProperty(Properties.SourceIdProperty);
			// The setter is private, so the id changes only through this class, for example when
			// Source is set.
			private set => SetProperty(Properties.SourceIdProperty, value);
		}

		/// <summary>
		/// <see cref="Source"/> of this layer.
		/// </summary>
		[NotMapped]
		public Source Source
		{
			get => GetProperty(Properties.SourceProperty);

			set => SetProperty(Properties.SourceProperty, value);
		}

		/// <summary>
		/// Excluded from Entity Framework mapping; the set is built in code and not loaded as a
		/// mapped column.
		/// </summary>
		[NotMapped]
		private ProjectLibraryObjectRelationshipSet<Quotation, Layer> _Quotations;

		/// <summary>
		/// The set of <see cref="Quotation"/>s bound to this layer.
		/// </summary>
		[NotMapped]
		public ProjectLibraryObjectRelationshipSet<Quotation, Layer> Quotations => _Quotations;

		/// <summary>
		/// The base collections are initialized first. The quotation set needs this layer's
		/// Definition, so it is created here and not in a field initializer.
		/// </summary>
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();

			_Quotations = new ProjectLibraryObjectRelationshipSet<Quotation, Layer>(this, Definition.QuotationsRelation);
		}

		#endregion

		#region Visitor accepting

		/// <summary>
		/// In the primary pass, quotations are visited as children owned by this layer.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);

			// visit child objects
			foreach (Quotation quotation in Quotations)
			{
				visitor.VisitPrimary(quotation, this);
			}
		}

		/// <summary>
		/// In the secondary pass, Source is visited only as a reference back to the parent and is
		/// not treated as a child.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);

			// visit reference to parent object
			visitor.VisitSecondary(Source, this);
		}

		#endregion

		#endregion
	}
}
