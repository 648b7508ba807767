using RENVETIX.ElsaTia.CoreFramework.Definitions;
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word.Properties;
	/// <summary>
	/// A single entry in a word list; IsRegularExpressionProperty marks whether the text is a
	/// pattern, and IsEnabledProperty marks whether the entry is enabled.
	/// </summary>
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
		/// Resolves ListIdProperty to the owning word list.
		/// </summary>
		public ListRelationDefinition ListRelation { get; private set; }
	}
}
namespace RENVETIX.ElsaTia.Model.Definitions
{
	using static RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.WordList.Properties;
	/// <summary>
	/// A named list of words belonging to a project; ContentsRelation reaches its words, and
	/// ListTypeProperty sets its list type.
	/// </summary>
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
	}
}
