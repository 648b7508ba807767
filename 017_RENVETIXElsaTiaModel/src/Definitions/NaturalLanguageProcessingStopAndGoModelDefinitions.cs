/*
 * Describes Word and WordList as classes derived from the project library object definition. Each
 * constructor registers its property definitions at once. It then wraps the inherited relations
 * initializer so that its relation definitions are created only when that initializer runs later.
 * Until then, the relation properties stay null.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word.Properties;
	public class WordDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public CommentPropertyDefinition CommentProperty { get; }
		public IsEnabledPropertyDefinition IsEnabledProperty { get; }
		public IsRegularExpressionPropertyDefinition IsRegularExpressionProperty { get; }
		public ListIdPropertyDefinition ListIdProperty { get; }
		public TextPropertyDefinition TextProperty { get; }
		/// <summary>
		/// Has a private setter because it is assigned inside the relations initializer lambda,
		/// after construction, rather than in the constructor itself.
		/// </summary>
		public ListRelationDefinition ListRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public WordDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word))
		{
			// Holds the same definition passed to the base constructor, exposed under this class's
			// own property type.
			BaseClass = model.ProjectLibraryObject;
			// The order of these Add calls sets the order of OwnProperties.
			OwnProperties.Add(CommentProperty = new(this));
			OwnProperties.Add(IsEnabledProperty = new(this));
			OwnProperties.Add(IsRegularExpressionProperty = new(this));
			OwnProperties.Add(ListIdProperty = new(this));
			OwnProperties.Add(TextProperty = new(this));

			// Keeps the previous initializer so the new lambda can run it first, which keeps
			// inherited relations ahead of this class's own. Dropping that call would leave the
			// base relations uncreated.
			var baseRelationsInitializer = RelationsInitializer;
			// Captures the collection in a local so the lambda adds to this definition's
			// OwnRelations whenever it runs.
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(ListRelation = new(this));
			};
		}
	}
}
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.WordList.Properties;
	public class WordListDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public CommentPropertyDefinition CommentProperty { get; }
		public ListTypePropertyDefinition ListTypeProperty { get; }
		public NamePropertyDefinition NameProperty { get; }
		public ProjectIdPropertyDefinition ProjectIdProperty { get; }
		public ContentsRelationDefinition ContentsRelation { get; private set; }
		public ProjectRelationDefinition ProjectRelation { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.WordList"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public WordListDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.WordList))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(CommentProperty = new(this));
			OwnProperties.Add(ListTypeProperty = new(this));
			OwnProperties.Add(NameProperty = new(this));
			OwnProperties.Add(ProjectIdProperty = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			// Same chaining as in Word; here two relations are added, Contents before Project.
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(ContentsRelation = new(this));
				relations.Add(ProjectRelation = new(this));
			};
		}
	}
}
