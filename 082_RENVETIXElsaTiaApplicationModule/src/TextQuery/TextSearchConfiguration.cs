/*
 * Holds a text search's options as WPF dependency properties so a view can bind to them. These are
 * the search and replace terms, the matching flags, which parts of an item to search (content,
 * name, comment), which kinds of items to include, a classification, an author, and whether the
 * hit list opens in its own window. Changing the grep flag or the whole-words flag runs one
 * callback, which sets case sensitivity to the grep flag's value. CopyConfiguration produces a
 * separate instance carrying the locally set values.
 */
using RENVETIX.ElsaTia.Common;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	public class TextSearchConfiguration : DependencyObject
	{
		/// <summary>
		/// SearchTerm and ReplaceTerm default to null, so readers must allow for no term at all.
		/// </summary>
		public static readonly DependencyProperty SearchTermProperty =
			DependencyProperty.Register("SearchTerm", typeof(string), typeof(TextSearchConfiguration),
										new PropertyMetadata(null));

		public static readonly DependencyProperty ReplaceTermProperty =
			DependencyProperty.Register("ReplaceTerm", typeof(string), typeof(TextSearchConfiguration),
										new PropertyMetadata(null));

		/// <summary>
		/// Registered with GrepCheck_Changed, so every change of IsGrepChecked's value, whether it
		/// comes from code, a binding or CopyConfiguration, resets IsCaseSensitiveChecked.
		/// </summary>
		public static readonly DependencyProperty IsGrepCheckedProperty =
			DependencyProperty.Register("IsGrepChecked", typeof(bool), typeof(TextSearchConfiguration),
										new PropertyMetadata(false, GrepCheck_Changed));

		/// <summary>
		/// Has no callback of its own. Case sensitivity is only overwritten from outside by
		/// GrepCheck_Changed, and setting it does not trigger that callback, so no loop arises.
		/// </summary>
		public static readonly DependencyProperty IsCaseSensitiveCheckedProperty =
			DependencyProperty.Register("IsCaseSensitiveChecked", typeof(bool), typeof(TextSearchConfiguration),
										new PropertyMetadata(false));

		/// <summary>
		/// Shares GrepCheck_Changed with the grep flag, so toggling whole words also resets case
		/// sensitivity to the grep value. For example, with grep off and case sensitivity on,
		/// turning whole words on sets case sensitivity back to false.
		/// </summary>
		public static readonly DependencyProperty IsSearchWordsProperty =
			DependencyProperty.Register("IsSearchWords", typeof(bool), typeof(TextSearchConfiguration),
										new PropertyMetadata(false, GrepCheck_Changed));

		/// <summary>
		/// The registered name is whatever NlsPropertyPath returns for "Content", not the wrapper
		/// name SearchContent; the wrapper reaches the value through this field, so it works
		/// whatever that name is. Name and Comment follow the same pattern, and all three default
		/// to true, so a fresh configuration searches content, name and comment.
		/// </summary>
		public static readonly DependencyProperty ContentProperty =
			DependencyProperty.Register("Content".NlsPropertyPath(), typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(true));

		public static readonly DependencyProperty NameProperty =
			DependencyProperty.Register("Name".NlsPropertyPath(), typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(true));

		public static readonly DependencyProperty CommentProperty =
			DependencyProperty.Register("Comment".NlsPropertyPath(), typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(true));

		/// <summary>
		/// The item-kind flags from here through UsersProperty all default to false, so a fresh
		/// configuration selects no kind of item until at least one is set.
		/// </summary>
		public static readonly DependencyProperty DocumentsProperty =
			DependencyProperty.Register("Documents", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty MemosProperty =
			DependencyProperty.Register("Memos", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty TagsProperty =
			DependencyProperty.Register("Tags", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty QuotationsProperty =
			DependencyProperty.Register("Quotations", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty NetworkViewsProperty =
			DependencyProperty.Register("NetworkViews", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty DocumentGroupsProperty =
			DependencyProperty.Register("DocumentGroups", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty MemoGroupsProperty =
			DependencyProperty.Register("MemoGroups", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty TagGroupsProperty =
			DependencyProperty.Register("TagGroups", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty NetworkViewGroupsProperty =
			DependencyProperty.Register("NetworkViewGroups", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty QuotationGroupsProperty =
			DependencyProperty.Register("QuotationGroups", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty CodeLinksProperty =
			DependencyProperty.Register("CodeLinks", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty FoldersProperty =
			DependencyProperty.Register("Folders", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty HyperLinksProperty =
			DependencyProperty.Register("HyperLinks", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty UsersProperty =
			DependencyProperty.Register("Users", typeof(bool), typeof(TextSearchConfiguration), new PropertyMetadata(false));

		public static readonly DependencyProperty ClassificationProperty =
			DependencyProperty.Register("Classification", typeof(EntityTypeClassification), typeof(TextSearchConfiguration), new PropertyMetadata(EntityTypeClassification.Project));

		/// <summary>
		/// Defaults to null. SearchEngine reads this once in its constructor, so setting it later
		/// does not affect an engine already built.
		/// </summary>
		public static readonly DependencyProperty AuthorProperty =
			DependencyProperty.Register("Author", typeof(User), typeof(TextSearchConfiguration), new PropertyMetadata(null));

		public static readonly DependencyProperty HitlistInOwnWindowProperty =
			DependencyProperty.Register("HitlistInOwnWindow", typeof(bool), typeof(TextSearchConfiguration),
										new PropertyMetadata(true));

		public string SearchTerm { get => (string)GetValue(SearchTermProperty); set => SetValue(SearchTermProperty, value); }
		public string ReplaceTerm { get => (string)GetValue(ReplaceTermProperty); set => SetValue(ReplaceTermProperty, value); }
		public bool IsGrepChecked { get => (bool)GetValue(IsGrepCheckedProperty); set => SetValue(IsGrepCheckedProperty, value); }

		/// <summary>
		/// This static form is what PropertyMetadata requires. The properties using it are
		/// registered on this class, so d is an instance of it and the cast holds.
		/// </summary>
		private static void GrepCheck_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((TextSearchConfiguration)d).GrepCheck_Changed();
		}

		private void GrepCheck_Changed()
		{
			// Stores a local value, so the case flag counts as set when CopyConfiguration
			// enumerates local values.
			IsCaseSensitiveChecked = IsGrepChecked; 
		}

		public bool IsCaseSensitiveChecked { get => (bool)GetValue(IsCaseSensitiveCheckedProperty); set => SetValue(IsCaseSensitiveCheckedProperty, value); }
		public bool IsSearchWords { get => (bool)GetValue(IsSearchWordsProperty); set => SetValue(IsSearchWordsProperty, value); }
		/// <summary>
		/// These wrappers, named with a Search prefix, map to ContentProperty, NameProperty and
		/// CommentProperty, not to properties of the same names.
		/// </summary>
		public bool SearchContent { get => (bool)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
		public bool SearchName { get => (bool)GetValue(NameProperty); set => SetValue(NameProperty, value); }
		public bool SearchComment { get => (bool)GetValue(CommentProperty); set => SetValue(CommentProperty, value); }
		public bool Documents { get => (bool)GetValue(DocumentsProperty); set => SetValue(DocumentsProperty, value); }
		public bool Memos { get => (bool)GetValue(MemosProperty); set => SetValue(MemosProperty, value); }
		public bool Tags { get => (bool)GetValue(TagsProperty); set => SetValue(TagsProperty, value); }
		public bool Quotations { get => (bool)GetValue(QuotationsProperty); set => SetValue(QuotationsProperty, value); }
		public bool NetworkViews { get => (bool)GetValue(NetworkViewsProperty); set => SetValue(NetworkViewsProperty, value); }
		public bool DocumentGroups { get => (bool)GetValue(DocumentGroupsProperty); set => SetValue(DocumentGroupsProperty, value); }
		public bool MemoGroups { get => (bool)GetValue(MemoGroupsProperty); set => SetValue(MemoGroupsProperty, value); }
		public bool TagGroups { get => (bool)GetValue(TagGroupsProperty); set => SetValue(TagGroupsProperty, value); }
		public bool NetworkViewGroups { get => (bool)GetValue(NetworkViewGroupsProperty); set => SetValue(NetworkViewGroupsProperty, value); }
		public bool QuotationGroups { get => (bool)GetValue(QuotationGroupsProperty); set => SetValue(QuotationGroupsProperty, value); }
		public bool CodeLinks { get => (bool)GetValue(CodeLinksProperty); set => SetValue(CodeLinksProperty, value); }
		public bool Folders { get => (bool)GetValue(FoldersProperty); set => SetValue(FoldersProperty, value); }
		public bool HyperLinks { get => (bool)GetValue(HyperLinksProperty); set => SetValue(HyperLinksProperty, value); }
		public bool Users { get => (bool)GetValue(UsersProperty); set => SetValue(UsersProperty, value); }
		public EntityTypeClassification Classification { get => (EntityTypeClassification)GetValue(ClassificationProperty); set => SetValue(ClassificationProperty, value); }
		public User Author { get => (User)GetValue(AuthorProperty); set => SetValue(AuthorProperty, value); }
		public bool HitlistInOwnWindow { get => (bool)GetValue(HitlistInOwnWindowProperty); set => SetValue(HitlistInOwnWindowProperty, value); }

		/// <summary>
		/// Creates a new instance and copies each locally set value into its own dependency value
		/// store, so changes made through the copy do not show up in the original or the reverse.
		/// Case sensitivity is copied last so the grep callback does not overwrite it.
		/// </summary>
		public TextSearchConfiguration CopyConfiguration()
		{
			var copy = new TextSearchConfiguration();
			// Only locally set values are enumerated, so properties left at their defaults are
			// skipped and the copy gets the same registered defaults. GetValue returns the
			// effective value, so a bound property is copied as its current value and the copy
			// carries no binding.
			var entries = GetLocalValueEnumerator();
			while (entries.MoveNext())
				copy.SetValue(entries.Current.Property, GetValue(entries.Current.Property));
			copy.IsCaseSensitiveChecked = IsCaseSensitiveChecked;
			return copy;
		}
	}
}
