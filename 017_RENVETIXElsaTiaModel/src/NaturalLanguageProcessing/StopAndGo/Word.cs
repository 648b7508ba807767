using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo
{
	/// <summary>
	/// One entry of a <see cref="WordList"/>: a word or, with <see cref="IsRegularExpression"/>,
	/// a pattern; disabled entries stay in the list but are not applied.
	/// </summary>
	[InternalDoNotObfuscate]
	public class Word : ProjectLibraryObject
	{
		/// <summary>
		/// The constructor for materialization.
		/// </summary>
		private Word() : base(InstantiationReason.Materialization, Guid.Empty)
		{
		}

		private Word(Guid id, string text, bool isEnabled, bool isRegularExpression, string comment) : base(InstantiationReason.Creation, id)
		{
			Text = text;
			IsEnabled = isEnabled;
			IsRegularExpression = isRegularExpression;
			Comment = comment;
		}

		/// <summary>
		/// A new, enabled plain word.
		/// </summary>
		public Word(string text) : this(text, false)
		{
		}

		/// <summary>
		/// A new, enabled word or pattern.
		/// </summary>
		public Word(string text, bool isRegularExpression) : this(Guid.NewGuid(), text, true, isRegularExpression, null)
		{
		}

		/// <summary>
		/// Rebuilds an entry with a known id (import, merge).
		/// </summary>
		public static Word Recreate(Guid id, string text, bool isEnabled, bool isRegularExpression, string comment)
			=> new Word(id, text, isEnabled, isRegularExpression, comment);

		public WordDefinition Definition => (WordDefinition)DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Word;

		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		public string Text
		{
			get { return GetProperty(Properties.TextProperty); }
			set { SetProperty(Properties.TextProperty, value); }
		}

		public bool IsEnabled
		{
			get { return GetProperty(Properties.IsEnabledProperty); }
			set { SetProperty(Properties.IsEnabledProperty, value); }
		}

		public bool IsRegularExpression
		{
			get { return GetProperty(Properties.IsRegularExpressionProperty); }
			set { SetProperty(Properties.IsRegularExpressionProperty, value); }
		}

		public string Comment
		{
			get { return GetProperty(Properties.CommentProperty); }
			set { SetProperty(Properties.CommentProperty, value); }
		}

		/// <summary>
		/// Foreign key of the owning list; changed by assigning <see cref="List"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ListId
		{
			get { return GetProperty(Properties.ListIdProperty); }
			private set { SetProperty(Properties.ListIdProperty, value); }
		}

		[NotMapped]
		public WordList List
		{
			get { return GetProperty(Properties.ListProperty); }
			set { SetProperty(Properties.ListProperty, value); }
		}

		/// <summary>
		/// An entry counts as deleted once it no longer belongs to a list.
		/// </summary>
		public override bool IsDeleted => ListId == Guid.Empty;

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			context.CheckItemExists<WordList>(this, ListId, nameof(ListId));
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
			context.CheckNotEmpty(this, Text, nameof(Text));
			context.CheckNotNull(this, List, nameof(List));
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, List, nameof(List));
		}

		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			visitor.VisitSecondary(List, this);
		}

		/// <summary>
		/// Per-instance field storage; only the nested definitions read or write these fields.
		/// </summary>
		public new class Properties : ProjectLibraryObject.Properties
		{
			private string Comment;
			private bool IsEnabled;
			private bool IsRegularExpression;
			private Guid ListId;
			private ObjectReference<WordList> List;
			private string Text;

			/// <summary>
			/// Read from AtlasModelDefinition.Current when the type initialises.
			/// </summary>
			internal static readonly CommentPropertyDefinition CommentProperty = AtlasModelDefinition.Current.Word.CommentProperty;
			internal static readonly IsEnabledPropertyDefinition IsEnabledProperty = AtlasModelDefinition.Current.Word.IsEnabledProperty;
			internal static readonly IsRegularExpressionPropertyDefinition IsRegularExpressionProperty = AtlasModelDefinition.Current.Word.IsRegularExpressionProperty;
			internal static readonly ListIdPropertyDefinition ListIdProperty = AtlasModelDefinition.Current.Word.ListIdProperty;
			internal static readonly ListRelationDefinition ListProperty = AtlasModelDefinition.Current.Word.ListRelation;
			internal static readonly TextPropertyDefinition TextProperty = AtlasModelDefinition.Current.Word.TextProperty;

			public sealed class CommentPropertyDefinition : PropertyDefinition<Word, Properties, string>
			{
				public WordDefinition Class { get; }

				internal CommentPropertyDefinition(WordDefinition @class) : base(@class, nameof(Comment))
				{
					Class = @class;
				}

				protected override string GetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Comment;

				protected override void SetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction, string value) => propertyStorage.Comment = value;
			}

			public sealed class IsEnabledPropertyDefinition : PropertyDefinition<Word, Properties, bool>
			{
				public WordDefinition Class { get; }

				internal IsEnabledPropertyDefinition(WordDefinition @class) : base(@class, nameof(IsEnabled))
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.IsEnabled;

				protected override void SetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction, bool value) => propertyStorage.IsEnabled = value;
			}

			public sealed class IsRegularExpressionPropertyDefinition : PropertyDefinition<Word, Properties, bool>
			{
				public WordDefinition Class { get; }

				internal IsRegularExpressionPropertyDefinition(WordDefinition @class) : base(@class, nameof(IsRegularExpression))
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.IsRegularExpression;

				protected override void SetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction, bool value) => propertyStorage.IsRegularExpression = value;
			}

			public sealed class TextPropertyDefinition : PropertyDefinition<Word, Properties, string>
			{
				public WordDefinition Class { get; }

				internal TextPropertyDefinition(WordDefinition @class) : base(@class, nameof(Text))
				{
					Class = @class;
				}

				protected override string GetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Text;

				protected override void SetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction, string value) => propertyStorage.Text = value;
			}

			public sealed class ListIdPropertyDefinition : ManyToOneIdPropertyDefinition<Word, Properties>
			{
				public WordDefinition Class { get; }

				internal ListIdPropertyDefinition(WordDefinition @class) : base(@class, nameof(ListId))
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.ListId;

				protected override void SetPropertyValue(Word propertyObject, Properties propertyStorage, Transaction transaction, Guid value) => propertyStorage.ListId = value;
			}

			/// <summary>
			/// Many-to-one link to the owning list; its inverse is WordList.Contents.
			/// </summary>
			public sealed class ListRelationDefinition : ManyToOneRelationDefinition<Word, Properties, WordList>
			{
				public WordDefinition Class { get; }
				public WordListDefinition RelatedClass { get; }

				public override IOneToManyRelationDefinition<WordList, Word> RelatedRelation => RelatedClass.ContentsRelation;

				public override ManyToOneIdPropertyDefinition<Word, Properties> RelatedObjectIdProperty => Class.ListIdProperty;

				internal ListRelationDefinition(WordDefinition @class) : base(@class, nameof(List), @class.Model.WordList)
				{
					Class = @class;
					RelatedClass = @class.Model.WordList;
				}

				protected override ObjectReference<WordList> GetObjectReference(Word propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.List;

				protected override ObjectReference<WordList> SetObjectReference(Word propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<WordList> objectReference)
				{
					// Atomic swap, so a concurrent reader sees either the old or the new reference.
					Interlocked.Exchange(ref propertyStorage.List, objectReference);
					return objectReference;
				}

				protected override WordList GetRelatedObject(Word propertyObject, Guid id) => propertyObject.Library.Repository.GetCache<WordList>().GetItem(id);
			}
		}
	}
}
