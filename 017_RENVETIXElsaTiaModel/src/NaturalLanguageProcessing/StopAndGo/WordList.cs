using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo
{
	/// <summary>
	/// A named stop list or go list of a project (used by the word frequency tools); it owns its
	/// words (<see cref="Contents"/>).
	/// </summary>
	[InternalDoNotObfuscate]
	public class WordList : ProjectLibraryObject
	{
		/// <summary>
		/// The constructor for materialization.
		/// </summary>
		private WordList() : base(InstantiationReason.Materialization, Guid.Empty)
		{
		}

		private WordList(Guid id, string name, WordListType listType, string comment) : base(InstantiationReason.Creation, id)
		{
			Name = name;
			ListType = listType;
			Comment = comment;
		}

		/// <summary>
		/// A new, empty list with a fresh id and no comment.
		/// </summary>
		public WordList(string name, WordListType listType) : this(Guid.NewGuid(), name, listType, null)
		{
		}

		/// <summary>
		/// Rebuilds a list with a known id (import, merge, default lists).
		/// </summary>
		public static WordList Recreate(Guid id, WordListType listType, string name, string comment)
			=> new WordList(id, name, listType, comment);

		public WordListDefinition Definition => (WordListDefinition)DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.WordList;

		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		public string Name
		{
			get { return GetProperty(Properties.NameProperty); }
			set { SetProperty(Properties.NameProperty, value); }
		}

		public WordListType ListType
		{
			get { return GetProperty(Properties.ListTypeProperty); }
			set { SetProperty(Properties.ListTypeProperty, value); }
		}

		public string Comment
		{
			get { return GetProperty(Properties.CommentProperty); }
			set { SetProperty(Properties.CommentProperty, value); }
		}

		/// <summary>
		/// Foreign key of the owning project; changed by assigning <see cref="Project"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ProjectId
		{
			get { return GetProperty(Properties.ProjectIdProperty); }
			private set { SetProperty(Properties.ProjectIdProperty, value); }
		}

		[NotMapped]
		public Project Project
		{
			get { return GetProperty(Properties.ProjectProperty); }
			set { SetProperty(Properties.ProjectProperty, value); }
		}

		/// <summary>
		/// The words of the list. Assigned in InitializeCollectionProperties.
		/// </summary>
		[NotMapped]
		public ProjectLibraryObjectRelationshipSet<Word, WordList> Contents { get; private set; }

		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			Contents = new ProjectLibraryObjectRelationshipSet<Word, WordList>(this, Definition.ContentsRelation);
		}

		/// <summary>
		/// A list counts as deleted once it no longer belongs to a project.
		/// </summary>
		public override bool IsDeleted => ProjectId == Guid.Empty;

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
			context.CheckNotNull(this, Project, nameof(Project));
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, nameof(Project));
		}

		/// <summary>
		/// The words are owned by the list.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			foreach (var word in Contents)
			{
				visitor.VisitPrimary(word, this);
			}
		}

		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			visitor.VisitSecondary(Project, this);
		}

		/// <summary>
		/// Per-instance field storage; only the nested definitions read or write these fields.
		/// </summary>
		public new class Properties : ProjectLibraryObject.Properties
		{
			private string Comment;
			private WordListType ListType;
			private string Name;
			private Guid ProjectId;
			private ObjectReference<Project> Project;

			/// <summary>
			/// Read from AtlasModelDefinition.Current when the type initialises.
			/// </summary>
			internal static readonly CommentPropertyDefinition CommentProperty = AtlasModelDefinition.Current.WordList.CommentProperty;
			internal static readonly ListTypePropertyDefinition ListTypeProperty = AtlasModelDefinition.Current.WordList.ListTypeProperty;
			internal static readonly NamePropertyDefinition NameProperty = AtlasModelDefinition.Current.WordList.NameProperty;
			internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.WordList.ProjectIdProperty;
			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.WordList.ProjectRelation;

			public sealed class CommentPropertyDefinition : PropertyDefinition<WordList, Properties, string>
			{
				public WordListDefinition Class { get; }

				internal CommentPropertyDefinition(WordListDefinition @class) : base(@class, nameof(Comment))
				{
					Class = @class;
				}

				protected override string GetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Comment;

				protected override void SetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction, string value) => propertyStorage.Comment = value;
			}

			public sealed class ListTypePropertyDefinition : PropertyDefinition<WordList, Properties, WordListType>
			{
				public WordListDefinition Class { get; }

				internal ListTypePropertyDefinition(WordListDefinition @class) : base(@class, nameof(ListType))
				{
					Class = @class;
				}

				protected override WordListType GetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.ListType;

				protected override void SetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction, WordListType value) => propertyStorage.ListType = value;
			}

			public sealed class NamePropertyDefinition : PropertyDefinition<WordList, Properties, string>
			{
				public WordListDefinition Class { get; }

				internal NamePropertyDefinition(WordListDefinition @class) : base(@class, nameof(Name))
				{
					Class = @class;
				}

				protected override string GetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Name;

				protected override void SetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction, string value) => propertyStorage.Name = value;
			}

			public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<WordList, Properties>
			{
				public WordListDefinition Class { get; }

				internal ProjectIdPropertyDefinition(WordListDefinition @class) : base(@class, nameof(ProjectId))
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.ProjectId;

				protected override void SetPropertyValue(WordList propertyObject, Properties propertyStorage, Transaction transaction, Guid value) => propertyStorage.ProjectId = value;
			}

			/// <summary>
			/// Many-to-one link to the owning project; its inverse is Project.WordLists.
			/// </summary>
			public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<WordList, Properties, Project>
			{
				public WordListDefinition Class { get; }
				public ProjectDefinition RelatedClass { get; }

				public override IOneToManyRelationDefinition<Project, WordList> RelatedRelation => RelatedClass.WordListsRelation;

				public override ManyToOneIdPropertyDefinition<WordList, Properties> RelatedObjectIdProperty => Class.ProjectIdProperty;

				internal ProjectRelationDefinition(WordListDefinition @class) : base(@class, nameof(Project), @class.Model.Project)
				{
					Class = @class;
					RelatedClass = @class.Model.Project;
				}

				protected override ObjectReference<Project> GetObjectReference(WordList propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Project;

				protected override ObjectReference<Project> SetObjectReference(WordList propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
				{
					// Atomic swap, so a concurrent reader sees either the old or the new reference.
					Interlocked.Exchange(ref propertyStorage.Project, objectReference);
					return objectReference;
				}

				protected override Project GetRelatedObject(WordList propertyObject, Guid id) => propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
			}

			/// <summary>
			/// One-to-many link to the words; its inverse is Word.List.
			/// </summary>
			public sealed class ContentsRelationDefinition : OneToManyRelationDefinition<WordList, Word>
			{
				public WordListDefinition Class { get; }
				public WordDefinition RelatedClass { get; }

				public override IManyToOneRelationDefinition<Word, WordList> RelatedRelation => RelatedClass.ListRelation;

				internal ContentsRelationDefinition(WordListDefinition @class) : base(@class, nameof(Contents), @class.Model.Word)
				{
					Class = @class;
					RelatedClass = @class.Model.Word;
				}

				public override ModelOneToManySet<Word, WordList> GetRelatedObjects(WordList @object)
				{
					Contract.RequiresNotNull(@object, nameof(@object));
					return @object.Contents;
				}
			}
		}
	}
}
