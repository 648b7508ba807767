using RENVETIX.ElsaTia.CoreFramework.Definitions;
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.MediaModel.MediaContentAttachment.Properties;
	/// <summary>
	/// Schema definition for an attachment: its CategoryProperty and NameProperty set it apart from
	/// a child item, which has only the handle and medium ids and relations.
	/// </summary>
	public class MediaContentAttachmentDefinition : ProjectLibraryObjectDefinition
	{
		/// <summary>
		/// The new modifier hides the base Model with the same value typed as AtlasModelDefinition,
		/// so callers need no cast; the same pattern recurs in every definition below.
		/// </summary>
		public new AtlasModelDefinition Model => base.Model;
		/// <summary>
		/// Exposes the parent definition separately from C# inheritance; each subclass narrows its
		/// type, for example to LocationDefinition.
		/// </summary>
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public CategoryPropertyDefinition CategoryProperty { get; }
		public HandleIdPropertyDefinition HandleIdProperty { get; }
		public MediumIdPropertyDefinition MediumIdProperty { get; }
		public NamePropertyDefinition NameProperty { get; }
		/// <summary>
		/// Relations have private setters, unlike the get-only properties, so they can be assigned
		/// after construction, when the definitions on the other side exist.
		/// </summary>
		public HandleRelationDefinition HandleRelation { get; private set; }
		public MediumRelationDefinition MediumRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.MediaModel.MediaContentAttachment"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public MediaContentAttachmentDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.MediaModel.MediaContentAttachment))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(CategoryProperty = new(this));
			OwnProperties.Add(HandleIdProperty = new(this));
			OwnProperties.Add(MediumIdProperty = new(this));
			OwnProperties.Add(NameProperty = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(HandleRelation = new(this));
				relations.Add(MediumRelation = new(this));
			};
		}
	}
}
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.MediaModel.MediaContentChild.Properties;
	public class MediaContentChildDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public HandleIdPropertyDefinition HandleIdProperty { get; }
		public MediumIdPropertyDefinition MediumIdProperty { get; }
		public HandleRelationDefinition HandleRelation { get; private set; }
		public MediumRelationDefinition MediumRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.MediaModel.MediaContentChild"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public MediaContentChildDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.MediaModel.MediaContentChild))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(HandleIdProperty = new(this));
			OwnProperties.Add(MediumIdProperty = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(HandleRelation = new(this));
				relations.Add(MediumRelation = new(this));
			};
		}
	}
}
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.MediaModel.MediaContentHandle.Properties;
	/// <summary>
	/// Describes stored content: the content id, hash, size, compression flag and where it lives,
	/// with LocationTypeProperty giving the kind of location.
	/// </summary>
	public class MediaContentHandleDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public CompressedPropertyDefinition CompressedProperty { get; }
		public ContentHashPropertyDefinition ContentHashProperty { get; }
		public ContentIdPropertyDefinition ContentIdProperty { get; }
		public ContentLocationPropertyDefinition ContentLocationProperty { get; }
		public ContentsSizePropertyDefinition ContentsSizeProperty { get; }
		public LocationTypePropertyDefinition LocationTypeProperty { get; }
		/// <summary>
		/// Relation that resolves ContentIdProperty to its content record.
		/// </summary>
		public ContentRelationDefinition ContentRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.MediaModel.MediaContentHandle"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public MediaContentHandleDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.MediaModel.MediaContentHandle))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(CompressedProperty = new(this));
			OwnProperties.Add(ContentHashProperty = new(this));
			OwnProperties.Add(ContentIdProperty = new(this));
			OwnProperties.Add(ContentLocationProperty = new(this));
			OwnProperties.Add(ContentsSizeProperty = new(this));
			OwnProperties.Add(LocationTypeProperty = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(ContentRelation = new(this));
			};
		}
	}
}
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.MediaModel.MediaLink.Properties;
	/// <summary>
	/// A directed link between two media items, held as a source id and a target id, each with its
	/// own relation.
	/// </summary>
	public class MediaLinkDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public SourceIdPropertyDefinition SourceIdProperty { get; }
		public TargetIdPropertyDefinition TargetIdProperty { get; }
		public SourceRelationDefinition SourceRelation { get; private set; }
		public TargetRelationDefinition TargetRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.MediaModel.MediaLink"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public MediaLinkDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.MediaModel.MediaLink))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(SourceIdProperty = new(this));
			OwnProperties.Add(TargetIdProperty = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(SourceRelation = new(this));
				relations.Add(TargetRelation = new(this));
			};
		}
	}
}
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.MediaModel.MediaSource.Properties;
	/// <summary>
	/// Same shape as the child definition: a handle id and a medium id, each resolved through a
	/// relation.
	/// </summary>
	public class MediaSourceDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public HandleIdPropertyDefinition HandleIdProperty { get; }
		public MediumIdPropertyDefinition MediumIdProperty { get; }
		public HandleRelationDefinition HandleRelation { get; private set; }
		public MediumRelationDefinition MediumRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.MediaModel.MediaSource"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public MediaSourceDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.MediaModel.MediaSource))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(HandleIdProperty = new(this));
			OwnProperties.Add(MediumIdProperty = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(HandleRelation = new(this));
				relations.Add(MediumRelation = new(this));
			};
		}
	}
}
