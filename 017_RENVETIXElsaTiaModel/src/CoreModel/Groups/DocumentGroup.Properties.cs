/*
 * Stores and resolves a document group's link to its project, and describes the many-to-many link
 * to documents through DocumentGroupDocument junction objects. The nested Properties storage holds
 * a raw project id and an object reference. The id definition reads and writes the id field, and
 * the project relation definition reads and swaps the reference, resolving a project from its id
 * through the repository cache. The explicit entries definition points at the reverse relations on
 * the junction and document classes. The static handles are taken from the current model
 * definition when the storage type is initialized.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
	using System;
	using System.Data.Entity;
	
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.CoreFramework;
	using RENVETIX.ElsaTia.CoreFramework.Definitions;
	using RENVETIX.ElsaTia.CoreFramework.Model;
	using RENVETIX.ElsaTia.CoreFramework.Transactions;
	using RENVETIX.ElsaTia.Model.CoreModel;
	using RENVETIX.ElsaTia.Model.Definitions;

	public partial class DocumentGroup
	{
		#region Properties
		
		/// <summary>
		/// Per-instance storage for the fields that the definitions below read and write;
		/// DocumentGroup creates one in CreatePropertyStorage.
		/// </summary>
		public new class Properties : Group.Properties
		{
			/// <summary>
			/// Raw id of the owning project, read and written only through
			/// ProjectIdPropertyDefinition.
			/// </summary>
			private Guid ProjectId;
			/// <summary>
			/// Reference to the owning project, replaced by
			/// ProjectRelationDefinition.SetObjectReference.
			/// </summary>
			private ObjectReference<Project> Project;

			public Properties()
			{
			}

			/// <summary>
			/// Shared handles that DocumentGroup's ProjectId and Project properties pass to
			/// GetProperty and SetProperty.
			/// </summary>
			internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.DocumentGroup.ProjectIdProperty;
			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.DocumentGroup.ProjectRelation;

			#region ProjectId

			public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<DocumentGroup, Properties>
			{
				public DocumentGroupDefinition Class { get; }

				internal ProjectIdPropertyDefinition(DocumentGroupDefinition @class) :
					base(@class, "ProjectId")
				{
					this.Class = @class;
				}

				/// <summary>
				/// Reads the stored id directly; the group and transaction arguments are not
				/// consulted.
				/// </summary>
				protected override Guid GetPropertyValue(DocumentGroup propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.ProjectId;
				}

				protected override void SetPropertyValue(DocumentGroup propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
				{
					propertyStorage.ProjectId = value;
				}
			}	
			#endregion

			#region ExplicitEntries

			public sealed class ExplicitEntriesRelationDefinition : ManyToManyRelationDefinition<DocumentGroup, DocumentGroupDocument, Document>
			{
				public DocumentGroupDefinition Class { get; }

				public DocumentGroupDocumentDefinition JunctionClass { get; }

				public DocumentDefinition RelatedClass { get; }

				/// <summary>
				/// Each group-document link is a DocumentGroupDocument, and these two relations
				/// lead from that junction to the group and to the document.
				/// </summary>
				public override IManyToOneRelationDefinition<DocumentGroupDocument, DocumentGroup> JunctionToLocalRelation => this.JunctionClass.DocumentGroupRelation;
				public override IManyToOneRelationDefinition<DocumentGroupDocument, Document> JunctionToRelatedRelation => this.JunctionClass.DocumentRelation;

				public override IManyToManyRelationDefinition<Document, DocumentGroupDocument, DocumentGroup> RelatedRelation => this.RelatedClass.DocumentGroupsRelation;

				internal ExplicitEntriesRelationDefinition(DocumentGroupDefinition @class) :
					base(@class, "ExplicitEntries", @class.Model.DocumentGroupDocument, @class.Model.Document)
				{
					this.Class = @class;
					this.JunctionClass = @class.Model.DocumentGroupDocument;
					this.RelatedClass = @class.Model.Document;
				}
				
				public override ModelManyToManySet<Document, DocumentGroupDocument, DocumentGroup> GetRelatedObjects(DocumentGroup @object)
				{
					Contract.RequiresNotNull(@object, nameof(@object));
					
					return @object.ExplicitEntries;
				}

				/// <summary>
				/// Builds the junction for a new group-document link and calls JunctionCreated on
				/// it before returning it.
				/// </summary>
				public override DocumentGroupDocument CreateJunction(DocumentGroup @object, Document relatedObject)
				{
					var junctionObject = new DocumentGroupDocument(@object, relatedObject);
					junctionObject.JunctionCreated();

					return junctionObject;
				}
			}
			#endregion

			#region Project

			public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<DocumentGroup, Properties, Project>
			{
				public DocumentGroupDefinition Class { get; }

				public ProjectDefinition RelatedClass { get; }

				public override IOneToManyRelationDefinition<Project, DocumentGroup> RelatedRelation => this.RelatedClass.DocumentGroupsRelation;

				public override ManyToOneIdPropertyDefinition<DocumentGroup, Properties> RelatedObjectIdProperty => this.Class.ProjectIdProperty;

				internal ProjectRelationDefinition(DocumentGroupDefinition @class) :
					base(@class, "Project", @class.Model.Project)
				{
					this.Class = @class;
					this.RelatedClass = @class.Model.Project;
				}
				
				protected override ObjectReference<Project> GetObjectReference(DocumentGroup propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.Project;
				}

				protected override ObjectReference<Project> SetObjectReference(DocumentGroup propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
				{
					// Interlocked.Exchange replaces the stored reference with a full memory fence,
					// and the given reference is returned unchanged.
					System.Threading.Interlocked.Exchange(ref propertyStorage.Project, objectReference);
					return objectReference;
				}

				/// <summary>
				/// Resolves a project id by looking it up in the Project cache of the repository
				/// reached through the group's library.
				/// </summary>
				protected override Project GetRelatedObject(DocumentGroup propertyObject, Guid id)
				{
					var cache = propertyObject.Library.Repository.GetCache<Project>();
					return cache.GetItem(id);
				}
			}
			#endregion
		}
		#endregion
	}
}
