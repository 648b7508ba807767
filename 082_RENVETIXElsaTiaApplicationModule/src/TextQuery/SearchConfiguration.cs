using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// The settings of a text search, copied from the dialog's TextSearchConfiguration when the
	/// search starts, so a running search does not read the live UI object.
	/// </summary>
	public class SearchConfiguration
	{
		public SearchConfiguration(TextSearchConfiguration configuration)
		{
			SearchTerm = configuration.SearchTerm;
			UseGrep = configuration.IsGrepChecked;
			CaseSensitive = configuration.IsCaseSensitiveChecked;
			SearchWords = configuration.IsSearchWords;
			Content = configuration.SearchContent;
			Name = configuration.SearchName;
			Comment = configuration.SearchComment;
			Documents = configuration.Documents;
			Memos = configuration.Memos;
			Tags = configuration.Tags;
			Quotations = configuration.Quotations;
			NetworkViews = configuration.NetworkViews;
			DocumentGroups = configuration.DocumentGroups;
			MemoGroups = configuration.MemoGroups;
			TagGroups = configuration.TagGroups;
			NetworkGroups = configuration.NetworkViewGroups;
			CodeLinks = configuration.CodeLinks;
			HyperLinks = configuration.HyperLinks;
			Folders = configuration.Folders;
			Author = configuration.Author;
		}

		public string SearchTerm { get; }

		/// <summary>
		/// The search term is a regular expression.
		/// </summary>
		public bool UseGrep { get; }

		public bool CaseSensitive { get; }

		/// <summary>
		/// Only whole words match.
		/// </summary>
		public bool SearchWords { get; }

		public bool Content { get; }

		public bool Name { get; }

		public bool Comment { get; }

		public bool Documents { get; }

		public bool Memos { get; }

		public bool Tags { get; }

		public bool Quotations { get; }

		public bool NetworkViews { get; }

		public bool DocumentGroups { get; }

		public bool MemoGroups { get; }

		public bool TagGroups { get; }

		public bool NetworkGroups { get; }

		public bool CodeLinks { get; }

		public bool HyperLinks { get; }

		public bool Folders { get; }

		/// <summary>
		/// Only entities created by this user are searched; null searches all.
		/// </summary>
		public User Author { get; }
	}
}
