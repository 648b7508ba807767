using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	[InternalDoNotObfuscate]
	public class LocationTable : Entity
	{
		new public LocationTableDefinition Definition
		{
			get
			{
				return (LocationTableDefinition)DefinitionOverride;
			}
		}

		private protected override ClassDefinition DefinitionOverride
		{
			get
			{
				return AtlasModelDefinition.Current.LocationTable;
			}
		}

		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		/// <summary>
		/// The ID of the project the source is in.
		/// This property is obfuscated from the public interface of the class in all Atlas.ti apps. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ProjectId
		{
			get
			{
				return GetProperty<LocationTable, Guid>(Properties.ProjectIdProperty);
			}
			private set
			{
				SetProperty(Properties.ProjectIdProperty, value);
			}
		}

		/// <summary> 
		/// The project the source is in.
		/// </summary>
		[NotMapped]
		public Project Project
		{
			get
			{
				return GetProperty<LocationTable, Project>(Properties.ProjectProperty);
			}
			set
			{
				SetProperty(Properties.ProjectProperty, value);
			}
		}

		[NotMapped]
		public ProjectLibraryObjectRelationshipSet<LocationTableRow, LocationTable> Rows
		{
			get;
			private set;
		}

		[NotMapped]
		public ProjectLibraryObjectManyToManySet<Document, LocationTableDocument, LocationTable> RelatedDocuments
		{
			get;
			private set;
		}

		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();

			// Rows and RelatedDocuments are created only here, so they are unavailable until base
			// initialization has called this method.
			Rows = new ProjectLibraryObjectRelationshipSet<LocationTableRow, LocationTable>(this, Definition.Rows);

			RelatedDocuments = new ProjectLibraryObjectManyToManySet<Document, LocationTableDocument, LocationTable>(this, Definition.RelatedDocuments);
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

			// Reports a reference from this table to a project that has been deleted.
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, "Project");
		}

		/// <summary>
		/// Materialization constructor with an empty id and no name or users. Properties are filled
		/// in later during loading.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1801", Justification = "Declared to be used by infrastracture code.")]
		private LocationTable() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
		{
		}

		/// <summary>
		/// Passes a null id so the chained constructor supplies the identity.
		/// </summary>
		public LocationTable(string name, User author, User owner) : this(name, null, author, owner)
		{
		}

		/// <summary>
		/// The author is passed as null, and the cast picks the overload that takes a User author.
		/// </summary>
		public LocationTable(string name, User owner) : this(name, (User)null, owner)
		{
		}

		/// <summary>
		/// The constructor the others lead to; a null id gets a new one.
		/// </summary>
		private LocationTable(string name, Guid? id, User author, User owner)
			: base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, author, owner)
		{
		}

		/// <summary>
		/// Related documents are added after the base constructor has run, because only then are
		/// the collection properties initialized. Passing a null sequence depends on how UnionWith
		/// handles it.
		/// </summary>
		public LocationTable(string name, User author, User owner, IEnumerable<Document> relatedDocuments) : this(name, author, owner)
		{
			RelatedDocuments.UnionWith(relatedDocuments);
		}

		/// <summary>
		/// Recreates a table under a given id and has no author.
		/// </summary>
		internal static LocationTable Recreate(Guid? id, string name, User owner)
		{
			return new LocationTable(name, id, null, owner);
		}

		public override EntityType EntityType
		{
			get
			{
				return EntityType.DocumentAssociation;
			}
		}

		/// <summary>Adds a related Document to the given entity.</summary>
		/// <param name="document">The related document to add.</param>
		public void AddRelatedDocument(Document document)
		{
			RelatedDocuments.Add(document);
		}

		/// <summary>Gets the rows in this library item that include a given document.</summary>
		/// <param name="document">The document to get the rows for.</param>
		/// <remarks>In principle this method is redundant as it is a mere query but it is provided for convenience.</remarks>
		public IEnumerable<LocationTableRow> GetRows(Document document)
		{
			if(document == null)
				throw new ArgumentNullException();

			// Keeps a row if any of its entries points to the given document, compared by
			// reference. Evaluation is deferred, so rows added later are still included when the
			// result is enumerated.
			return Rows.Where(t => t.Entries.Any(e => e.Document == document));
		}

		/// <summary>Adds a row to an item of location type link.</summary>
		/// <param name="row">The row to be added to the editor under creation.</param>
		public LocationTableRow AddRow(LocationTableRow row)
		{
			// The row's table is set before the row is added to Rows and before its entries are
			// processed, so each entry is linked to a row that already knows its table.
			row.Table = this;

			Rows.Add(row);

			// Every document that a row's entries point to becomes a related document of this
			// table, which keeps RelatedDocuments a superset of the documents used by the rows.
			OnAddedRow(row);

			return row;
		}

		private void OnAddedRow(LocationTableRow row)
		{
			foreach(LocationTableRowEntry entry in row.Entries)
			{
				OnAddedEntry(entry);
			}
		}

		internal void OnAddedEntry(LocationTableRowEntry entry)
		{
			// Entries without a document are skipped, and the Contains check means a document
			// shared by several entries is added only once.
			if(entry.Document != null && ! RelatedDocuments.Contains(entry.Document))
			{
				AddRelatedDocument(entry.Document);
			}
		}

		public Document Transcript
		{
			get
			{
				// Returns the first related document whose medium is of type AText30, or null if
				// there is none. If several match, the set's enumeration order decides which one
				// is returned.
				return RelatedDocuments.FirstOrDefault(each => each.Medium.MediaType == MediaContentType.AText30);
			}
		}

		public Document Multimedia
		{
			get
			{
				// Returns the first related video or audio document, or null. Video and audio are
				// treated the same, so a table with both yields whichever one is enumerated first.
				return RelatedDocuments.FirstOrDefault(each => each.Medium.MediaType == MediaContentType.Video || each.Medium.MediaType == MediaContentType.Audio);
			}
		}


		/// <summary>Compares the documents of this table to a given set of documents.</summary>
		/// <param name="documents">The set of documents this method will compare to the Document of this table.</param>
		/// <returns>Returns <c>true</c> if the set of documents is equal to the documents of this table.</returns>
		/// <remarks>
		/// This method is NOT a general method to compare sets of objects.
		/// It is designed to be used in the CRO Editor UI to verify whether a property panel should open or only
		/// the table should be focused if already open.
		/// </remarks>
		public bool AreAssociated(ISet<Document> documents)
		{
			Contract.RequiresNotNull(documents, "documents");

			// The counts are compared first so the subset test below amounts to set equality. For
			// example, with related documents {A, B}, a set {A, B, C} fails here, and {A, C} fails
			// the All test.
			if(RelatedDocuments.Count != documents.Count)
				return false;

			return RelatedDocuments.All(each => documents.Contains(each));
		}

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);

			// Checks that ProjectId refers to an existing project; the check uses the stored id
			// rather than the loaded reference.
			context.CheckItemExists<Project>(this, ProjectId, "ProjectId");
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
		}

		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);

			// The junction objects, not the documents, are visited as primary children, so the
			// table owns its links while the documents belong elsewhere. The null argument is
			// passed through to GetReferences.
			foreach(LocationTableDocument link in ((INavigableCollection)RelatedDocuments).GetReferences(null))
				visitor.VisitPrimary(link, this);

			// Rows are owned by the table and are visited after the document links.
			foreach(LocationTableRow row in Rows)
				visitor.VisitPrimary(row, this);
		}

		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);

			// The project is only visited as a secondary reference because it owns the table, not
			// the other way round.
			visitor.VisitSecondary(Project, this);
		}

		public class Properties : Entity.Properties
		{
			/// <summary>
			/// This field and ProjectProperty are read from AtlasModelDefinition.Current when the
			/// class is initialized, so that model definition must already exist at that point.
			/// </summary>
			internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.LocationTable.ProjectId;

			public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<LocationTable, Properties>
			{
				public LocationTableDefinition Class { get; } // cached property

				internal ProjectIdPropertyDefinition(LocationTableDefinition @class) : base(@class, "ProjectId")
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(LocationTable propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ProjectId;
				}

				protected override void SetPropertyValue(LocationTable propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.ProjectId = value;
				}
			}

			private Guid ProjectId;


			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.LocationTable.Project;

			private ObjectReference<Project> Project;

			public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<LocationTable, Properties, Project>
			{
				public LocationTableDefinition Class { get; } // cached value
				public ProjectDefinition RelatedClass { get; } // cached value

				public override IOneToManyRelationDefinition<Project, LocationTable> RelatedRelation
				{
					get
					{
						// Pairs this many-to-one side with the project's LocationTables collection
						// so that both ends stay in step.
						return RelatedClass.LocationTables;
					}
				}


				public override ManyToOneIdPropertyDefinition<LocationTable, Properties> RelatedObjectIdProperty
				{
					get
					{
						return Class.ProjectId;
					}
				}


				internal ProjectRelationDefinition(LocationTableDefinition @class) : base(@class, "Project", @class.Model.Project)
				{
					Class = @class;
					RelatedClass = @class.Model.Project;
				}

				protected override ObjectReference<Project> GetObjectReference(LocationTable propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Project;
				}

				protected override ObjectReference<Project> SetObjectReference(LocationTable propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
				{
					// Atomically update the cached value
					// Unlike a simple assignment, Interlocked.Exchange guarantees the thread can see the value when trying to read it (no cached copy)

					System.Threading.Interlocked.Exchange(ref propertyStorage.Project, objectReference);

					return objectReference;
				}

				protected override Project GetRelatedObject(LocationTable propertyObject, Guid id)
				{
					// Resolves a project id through the library's repository cache, so this needs
					// an attached library.
					return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
				}
			}


			public sealed class RelatedDocumentsRelationDefinition : ManyToManyRelationDefinition<LocationTable, LocationTableDocument, Document>
			{
				public LocationTableDefinition Class { get; } // cached value
				public LocationTableDocumentDefinition JunctionClass { get; } // cached value
				public DocumentDefinition RelatedClass { get; } // cached value


				public override IManyToOneRelationDefinition<LocationTableDocument, LocationTable> JunctionToLocalRelation
				{
					get
					{
						return JunctionClass.LocationTable;
					}
				}


				public override IManyToOneRelationDefinition<LocationTableDocument, Document> JunctionToRelatedRelation
				{
					get
					{
						return JunctionClass.Document;
					}
				}


				public override IManyToManyRelationDefinition<Document, LocationTableDocument, LocationTable> RelatedRelation
				{
					get
					{
						// The inverse is the document's LocationTables set, so adding a link shows
						// up from both sides.
						return RelatedClass.LocationTables;
					}
				}


				internal RelatedDocumentsRelationDefinition(LocationTableDefinition @class) : base(@class, "RelatedDocuments", @class.Model.LocationTableDocument, @class.Model.Document)
				{
					Class = @class;
					JunctionClass = @class.Model.LocationTableDocument;
					RelatedClass = @class.Model.Document;
				}

				public override ModelManyToManySet<Document, LocationTableDocument, LocationTable> GetRelatedObjects(LocationTable @object)
				{
					Contract.RequiresNotNull(@object, "object");

					return @object.RelatedDocuments;
				}

				public override LocationTableDocument CreateJunction(LocationTable @object, Document relatedObject)
				{
					// JunctionCreated is called on every new link before it is returned to the
					// set.
					var link = new LocationTableDocument(@object, relatedObject);
					link.JunctionCreated();
					return link;
				}
			}


			public sealed class RowsRelationDefinition : OneToManyRelationDefinition<LocationTable, LocationTableRow>
			{
				public LocationTableDefinition Class { get; } // cached value
				public LocationTableRowDefinition RelatedClass { get; } // cached value


				public override IManyToOneRelationDefinition<LocationTableRow, LocationTable> RelatedRelation
				{
					get
					{
						return RelatedClass.Table;
					}
				}


				internal RowsRelationDefinition(LocationTableDefinition @class) : base(@class, "Rows", @class.Model.LocationTableRow)
				{
					Class = @class;
					RelatedClass = @class.Model.LocationTableRow;
				}

				public override ModelOneToManySet<LocationTableRow, LocationTable> GetRelatedObjects(LocationTable @object)
				{
					Contract.RequiresNotNull(@object, "object");

					return @object.Rows;
				}
			}
		}
	}
}
