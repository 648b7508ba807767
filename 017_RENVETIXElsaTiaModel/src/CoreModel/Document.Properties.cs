using System.Runtime.CompilerServices;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	public partial class Document
	{
		/// <inheritdoc />
		public new class Properties: Source.Properties
		{
			#region Stored Properties (int)
			/// <summary>
			/// Number of the document in the list of Documents.
			/// </summary>
			/// <remarks>
			/// <para><i>All mapped properties are loaded at instantiation and cannot be null.</i></para>
			/// <para><i>The value is persisted.</i></para>
			/// </remarks>
			internal static readonly NumberPropertyDefinition NumberProperty = AtlasModelDefinition.Current.Document.NumberProperty;
			/// <summary>
			/// Plain backing field. The only path to read or write it is NumberPropertyDefinition,
			/// which reaches it from inside this nested class.
			/// </summary>
			private int Number;
			#endregion

			#region ProjectId (Guid)
			/// <summary>
			/// All objects maintain the identity of their creator as a project-unique
			/// value. Certain types of model objects are referenced via this attribute,
			/// such as <see cref="UserGroup.OwnerId"/>.
			/// </summary>
			/// <remarks>
			/// <para><i>All mapped properties are loaded at instantiation and cannot be null.</i></para>
			/// <para><i>The value is persisted to the SQLite data model e.g. as <see cref="PersistedDocument"/>.<see cref="PersistedDocument.ProjectId"/>.</i></para>
			/// <para>This property is for internal use only. Use <see cref="Document.Project"/> in client code.</para>
			/// </remarks>
			internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.Document.ProjectIdProperty;
			/// <summary>
			/// An empty value here marks the document as deleted. The relation definition uses this
			/// id, through RelatedObjectIdProperty, to resolve Project.
			/// </summary>
			private System.Guid ProjectId;
			#endregion

			#region Project (Project)
			/// <summary>
			/// This many-to-one navigation property links instances of this class with the related class <see cref="Project"/>.
			/// </summary>
			/// <remarks>
			/// <para>See <see cref="Document.Project"/> for the other side of the relation characterized by this navigation property.</para>
			/// <para><i>All mapped properties are loaded at instantiation. Non-volatile relations cannot be null.</i></para>
			/// <para><i>The value is persisted.</i></para>
			/// </remarks>
			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.Document.ProjectRelation;
			/// <summary>
			/// Stores the reference object rather than the Project, so the project can be looked up
			/// by id later. SetObjectReference swaps it atomically.
			/// </summary>
			private ObjectReference<Project> Project;
			#endregion

			#region TranscriptExtensionId (Guid)
			/// <summary>
			/// The optional link to a transcript is a project-unique
			/// value. 
			/// </summary>
			/// <remarks>
			/// <para><i>All mapped properties are loaded at instantiation and cannot be null.</i></para>
			/// <para><i>The value is persisted to the SQLite data model e.g. as <see cref="PersistedDocument"/>.<see cref="PersistedDocument.TranscriptExtensionId"/>.</i></para>
			/// <para>This property is for internal use only. Use <see cref="Document.TranscriptExtension"/> in client code.</para>
			/// </remarks>
			internal static readonly TranscriptExtensionIdPropertyDefinition TranscriptExtensionIdProperty = AtlasModelDefinition.Current.Document.TranscriptExtensionIdProperty;
			/// <summary>
			/// An empty id here stands for the absence of a transcript link.
			/// </summary>
			private System.Guid TranscriptExtensionId;
			#endregion

			#region TranscriptExtension (TranscriptExtension)
			/// <summary>
			/// This many-to-one navigation property links instances of this class with the related class <see cref="TranscriptExtension"/>.
			/// </summary>
			/// <remarks>
			/// <para>See <see cref="Document.TranscriptExtension"/> for the other side of the relation characterized by this navigation property.</para>
			/// <para><i>All mapped properties are loaded at instantiation. Non-volatile relations cannot be null.</i></para>
			/// <para><i>The value is persisted.</i></para>
			/// </remarks>
			internal static readonly TranscriptExtensionRelationDefinition TranscriptExtensionProperty = AtlasModelDefinition.Current.Document.TranscriptExtensionRelation;
			/// <summary>
			/// Kept in step with TranscriptExtensionId through
			/// TranscriptExtensionRelationDefinition, which names that id as its
			/// RelatedObjectIdProperty.
			/// </summary>
			private ObjectReference<TranscriptExtension> TranscriptExtension;
			#endregion

			#region Property/Relation Definition Types (nested)
			/// <summary>
			/// This sealed class describes the int property
			/// <see cref="Document.Number"/>.
			/// </summary>
			/// <remarks>
			/// <para><b>This class was auto-generated by a tool. Do not alter it manually.</b></para>
			/// </remarks>
			public sealed class NumberPropertyDefinition: PropertyDefinition<Document, Properties, int>
			{
				/// <summary>
				/// Typed copy of the owning definition, so callers can use it without casting from
				/// the base class.
				/// </summary>
				public DocumentDefinition Class { get; }

				#region Constructor
				internal NumberPropertyDefinition(DocumentDefinition @class)
					: base(@class, "Number")
				{
					Class = @class;
				}
				#endregion Constructor

				#region Value access methods
				/// <summary>
				/// The Transaction argument is ignored. The value is read directly from storage,
				/// and any transaction handling is left to the base class.
				/// </summary>
				protected override int GetPropertyValue(Document propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Number;
				}

				protected override void SetPropertyValue(Document propertyObject, Properties propertyStorage, Transaction transaction, int value)
				{
					propertyStorage.Number = value;
				}

				#endregion Value access methods
			}
			/// <summary>
			/// Holds the id side of the Project relation; ProjectRelationDefinition names it as
			/// RelatedObjectIdProperty.
			/// </summary>
			public sealed class ProjectIdPropertyDefinition: ManyToOneIdPropertyDefinition<Document, Properties>
			{
				public DocumentDefinition Class { get; }

				#region Constructor
				internal ProjectIdPropertyDefinition(DocumentDefinition @class)
					: base(@class, "ProjectId")
				{
					Class = @class;
				}
				#endregion Constructor

				#region Value access methods
				protected override System.Guid GetPropertyValue(Document propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ProjectId;
				}

				protected override void SetPropertyValue(Document propertyObject, Properties propertyStorage, Transaction transaction, System.Guid value)
				{
					propertyStorage.ProjectId = value;
				}

				#endregion Value access methods
			}
			/// <summary>
			/// Holds the id side of the optional transcript relation, in the same way as the
			/// ProjectId definition.
			/// </summary>
			public sealed class TranscriptExtensionIdPropertyDefinition: ManyToOneIdPropertyDefinition<Document, Properties>
			{
				public DocumentDefinition Class { get; }

				#region Constructor
				internal TranscriptExtensionIdPropertyDefinition(DocumentDefinition @class)
					: base(@class, "TranscriptExtensionId")
				{
					Class = @class;
				}
				#endregion Constructor

				#region Value access methods
				protected override System.Guid GetPropertyValue(Document propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.TranscriptExtensionId;
				}

				protected override void SetPropertyValue(Document propertyObject, Properties propertyStorage, Transaction transaction, System.Guid value)
				{
					propertyStorage.TranscriptExtensionId = value;
				}

				#endregion Value access methods
			}
			/// <summary>
			/// This sealed class describes the relation
			/// <see cref="Document.DocumentGroups"/>
			/// and its inverse.
			/// </summary>
			/// <remarks>
			/// <para><b>This class was auto-generated by a tool. Do not alter it manually.</b></para>
			/// </remarks>
			public sealed class DocumentGroupsRelationDefinition: ManyToManyRelationDefinition<Document, DocumentGroupDocument, DocumentGroup>
			{
				public DocumentDefinition Class { get; }

				public DocumentGroupDocumentDefinition JunctionClass { get; }

				public DocumentGroupDefinition RelatedClass { get; }

				#region Inverse definitions
				/// <inheritdoc />
				public override IManyToOneRelationDefinition<DocumentGroupDocument, Document> JunctionToLocalRelation => JunctionClass.DocumentRelation;

				/// <inheritdoc />
				public override IManyToOneRelationDefinition<DocumentGroupDocument, DocumentGroup> JunctionToRelatedRelation => JunctionClass.DocumentGroupRelation;

				/// <inheritdoc />
				public override IManyToManyRelationDefinition<DocumentGroup, DocumentGroupDocument, Document> RelatedRelation => RelatedClass.ExplicitEntriesRelation;
				#endregion

				#region Constructor
				/// <summary>
				/// The junction and related class definitions are taken from the same model as the
				/// owning class, so both ends of the relation share one model.
				/// </summary>
				internal DocumentGroupsRelationDefinition(DocumentDefinition @class)
					: base(@class, "DocumentGroups", @class.Model.DocumentGroupDocument, @class.Model.DocumentGroup)
				{
					Class = @class;
					JunctionClass = @class.Model.DocumentGroupDocument;
					RelatedClass = @class.Model.DocumentGroup;
				}
				#endregion Constructor

				#region Value access methods

				/// <summary>
				/// The related set is taken from the document itself, so it is null until
				/// InitializeCollectionProperties has run.
				/// </summary>
				public override ModelManyToManySet<DocumentGroup, DocumentGroupDocument, Document> GetRelatedObjects(Document @object)
				{
					Contract.RequiresNotNull(@object, nameof(@object));
					return @object.DocumentGroups;
				}

				/// <summary>
				/// Creating the junction row and calling JunctionCreated are two separate steps.
				/// Callers of this method always receive a junction that has already been notified.
				/// </summary>
				public override DocumentGroupDocument CreateJunction(Document @object, DocumentGroup relatedObject)
				{
					var junction = new DocumentGroupDocument(@object, relatedObject);
					junction.JunctionCreated();
					return junction;
				}
				#endregion Value access methods
			}
			/// <summary>
			/// This sealed class describes the relation <see cref="Document.LocationTables"/> and its
			/// inverse, <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable.RelatedDocuments"/>.
			/// </summary>
			public sealed class LocationTablesRelationDefinition: ManyToManyRelationDefinition<Document, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable>
			{
				public DocumentDefinition Class { get; }

				public LocationTableDocumentDefinition JunctionClass { get; }

				public LocationTableDefinition RelatedClass { get; }

				/// <inheritdoc />
				public override IManyToOneRelationDefinition<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, Document> JunctionToLocalRelation => JunctionClass.Document;

				/// <inheritdoc />
				public override IManyToOneRelationDefinition<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable> JunctionToRelatedRelation => JunctionClass.LocationTable;

				/// <inheritdoc />
				public override IManyToManyRelationDefinition<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, Document> RelatedRelation => RelatedClass.RelatedDocuments;

				internal LocationTablesRelationDefinition(DocumentDefinition @class)
					: base(@class, "LocationTables", @class.Model.LocationTableDocument, @class.Model.LocationTable)
				{
					Class = @class;
					JunctionClass = @class.Model.LocationTableDocument;
					RelatedClass = @class.Model.LocationTable;
				}

				/// <summary>
				/// The related set is taken from the document itself.
				/// </summary>
				public override ModelManyToManySet<RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument, Document> GetRelatedObjects(Document @object)
				{
					Contract.RequiresNotNull(@object, nameof(@object));
					return @object.LocationTables;
				}

				/// <summary>
				/// The junction is notified before it is handed to the set.
				/// </summary>
				public override RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument CreateJunction(Document @object, RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable relatedObject)
				{
					var junction = new RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument(relatedObject, @object);
					junction.JunctionCreated();
					return junction;
				}
			}
			/// <summary>
			/// The inverse is Project.DocumentsRelation. Changing this side is matched against that
			/// one-to-many collection.
			/// </summary>
			public sealed class ProjectRelationDefinition: ManyToOneRelationDefinition<Document, Properties, Project>
			{
				public DocumentDefinition Class { get; }

				public ProjectDefinition RelatedClass { get; }

				#region Inverse definitions
				/// <inheritdoc />
				public override IOneToManyRelationDefinition<Project, Document> RelatedRelation => RelatedClass.DocumentsRelation;

				/// <inheritdoc />
				public override ManyToOneIdPropertyDefinition<Document, Properties> RelatedObjectIdProperty => Class.ProjectIdProperty;
				#endregion

				#region Constructor
				internal ProjectRelationDefinition(DocumentDefinition @class)
					: base(@class, "Project", @class.Model.Project)
				{
					Class = @class;
					RelatedClass = @class.Model.Project;
				}
				#endregion Constructor

				#region Value access methods
				protected override ObjectReference<Project> GetObjectReference(Document propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Project;
				}

				protected override ObjectReference<Project> SetObjectReference(Document propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
				{
					// The swap is atomic, so readers never see a half-written reference. The
					// argument is returned as the new reference.
					Interlocked.Exchange(ref propertyStorage.Project, objectReference);
					return objectReference;
				}

				/// <summary>
				/// Resolves the id through the repository cache. What GetItem returns for an
				/// unknown id is decided by that cache.
				/// </summary>
				protected override Project GetRelatedObject(Document propertyObject, System.Guid id)
				{
					return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
				}
				#endregion Value access methods
			}
			public sealed class TranscriptExtensionRelationDefinition: ManyToOneRelationDefinition<Document, Properties, TranscriptExtension>
			{
				public DocumentDefinition Class { get; }

				public TranscriptExtensionDefinition RelatedClass { get; }

				#region Inverse definitions
				/// <inheritdoc />
				public override IOneToManyRelationDefinition<TranscriptExtension, Document> RelatedRelation => null;

				/// <inheritdoc />
				public override ManyToOneIdPropertyDefinition<Document, Properties> RelatedObjectIdProperty => Class.TranscriptExtensionIdProperty;
				#endregion

				#region Constructor
				internal TranscriptExtensionRelationDefinition(DocumentDefinition @class)
					: base(@class, "TranscriptExtension", @class.Model.TranscriptExtension)
				{
					Class = @class;
					RelatedClass = @class.Model.TranscriptExtension;
				}
				#endregion Constructor

				#region Value access methods
				protected override ObjectReference<TranscriptExtension> GetObjectReference(Document propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.TranscriptExtension;
				}

				protected override ObjectReference<TranscriptExtension> SetObjectReference(Document propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<TranscriptExtension> objectReference)
				{
					Interlocked.Exchange(ref propertyStorage.TranscriptExtension, objectReference);
					return objectReference;
				}

				/// <summary>
				/// The lookup works like the Project lookup, but uses the cache for
				/// TranscriptExtension.
				/// </summary>
				protected override TranscriptExtension GetRelatedObject(Document propertyObject, System.Guid id)
				{
					return propertyObject.Library.Repository.GetCache<TranscriptExtension>().GetItem(id);
				}
				#endregion Value access methods
			}
			#endregion
		}
	}
}
