/*
 * Provides the base for project text searches: a derived class implements Search and takes its
 * candidates from the typed collections here. Each collection property reads the whole project
 * when Entities is null, and otherwise filters Entities down to that one type, so setting Entities
 * limits a search to a chosen set. Every property is recomputed on each read, so it reflects the
 * project or Entities as they stand when enumerated. The constructor wraps the text configuration
 * in a SearchConfiguration and copies its author.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	public abstract class SearchEngine
	{
		internal ProjectSession Session;
		internal SearchConfiguration Configuration;
		internal User Author;
		internal List<Hit> Hits;

		public abstract IEnumerable<Hit> Search(AsyncWorkUnit wu);

		/// <summary>
		/// Null means the whole project is searched. Any other value replaces the project as the
		/// source, even an empty sequence, in which case every collection below yields nothing.
		/// </summary>
		public IEnumerable<Entity> Entities { get; set; }

		public SearchEngine(ProjectSession session, TextSearchConfiguration configuration)
		{
			Session = session;
			Configuration = new SearchConfiguration(configuration);
			// The author is read once here, so later changes to configuration.Author do not reach
			// this engine.
			Author = configuration.Author;
		}

		/// <summary>
		/// Where followed by Select with as keeps only elements of the given type. Each access
		/// builds a new query, and Entities is enumerated again every time that query runs.
		/// </summary>
		internal IEnumerable<Document> Documents =>
			Entities == null ? Session.Project.Documents : Entities.Where(e => e is Document).Select(e => e as Document);

		internal IEnumerable<DocumentGroup> DocumentGroups =>
			Entities == null ? Session.Project.DocumentGroups : Entities.Where(e => e is DocumentGroup).Select(e => e as DocumentGroup);

		internal IEnumerable<Memo> Memos =>
			Entities == null ? Session.Project.Memos : Entities.Where(e => e is Memo).Select(e => e as Memo);

		internal IEnumerable<MemoGroup> MemoGroups =>
			Entities == null ? Session.Project.MemoGroups : Entities.Where(e => e is MemoGroup).Select(e => e as MemoGroup);

		internal IEnumerable<Tag> Tags =>
			Entities == null ? Session.Project.Tags : Entities.Where(e => e is Tag).Select(e => e as Tag);

		internal IEnumerable<TagGroup> TagGroups =>
			Entities == null ? Session.Project.TagGroups : Entities.Where(e => e is TagGroup).Select(e => e as TagGroup);

		internal IEnumerable<Quotation> Quotations =>
			Entities == null ? ((IQueryContext<Quotation>)Session.Project).AllQueryElements : Entities.Where(e => e is Quotation).Select(e => e as Quotation);

		internal IEnumerable<NetworkView> NetworkViews =>
			Entities == null ? Session.Project.NetworkViews : Entities.Where(e => e is NetworkView).Select(e => e as NetworkView);

		internal IEnumerable<NetworkViewGroup> NetworkViewsGroups =>
			Entities == null ? Session.Project.NetworkViewGroups : Entities.Where(e => e is NetworkViewGroup).Select(e => e as NetworkViewGroup);

		internal IEnumerable<Folder> Folders
		{
			get
			{
				// A given Entities list is filtered as it is, without adding subfolders of the
				// folders it holds.
				if (Entities != null) return Entities.Where(e => e is Folder).Select(e => e as Folder);

				var folderList = new List<Folder>();
				// This is a depth-first walk with an explicit stack: each popped folder is
				// recorded and its direct subfolders are pushed, so every folder under the roots
				// lands in the list. The network folder's tree comes first because that root is
				// pushed last.
				var pending = new Stack<Folder>();

				Folder documentFolder = Session.Project.DocumentFolder;
				Folder tagFolder = Session.Project.TagFolder;
				Folder memoFolder = Session.Project.MemoFolder;
				Folder networkFolder = Session.Project.NetworkFolder;

				// Null roots are skipped, so the walk never pops null.
				if (documentFolder != null) pending.Push(documentFolder);
				if (tagFolder != null) pending.Push(tagFolder);
				if (memoFolder != null) pending.Push(memoFolder);
				if (networkFolder != null) pending.Push(networkFolder);

				while (pending.Count > 0)
				{
					var folder = pending.Pop();
					folderList.Add(folder);

					// Only Folder entries are pushed; other entries in a folder are ignored by
					// this walk.
					foreach (var subFolder in folder.Entries.OfType<Folder>()) pending.Push(subFolder);
				}

				return folderList;
			}
		}

		/// <summary>
		/// Keeps only links whose relation category is Code. HyperLinks below uses the same filter
		/// with HyperLink, so a link falls into at most one of the two.
		/// </summary>
		internal IEnumerable<Link> CodeLinks => Entities == null
			? Session.Project.Links.Where(l => l.RelationType.Category == RelationCategory.Code)
			: Entities.Where(e => e is Link).Select(e => e as Link).Where(l => l.RelationType.Category == RelationCategory.Code);

		internal IEnumerable<Link> HyperLinks => Entities == null
			? Session.Project.Links.Where(l => l.RelationType.Category == RelationCategory.HyperLink)
			: Entities.Where(e => e is Link).Select(e => e as Link).Where(l => l.RelationType.Category == RelationCategory.HyperLink);

		internal IEnumerable<Source> GetSourcesForQuotations(IEnumerable<Quotation> quotations)
		{
			// Collects each distinct non-null source in first-seen order. For example, quotations
			// with sources A, null, A, B give [A, B]; Contains decides duplicates by the Source
			// type's equality.
			var sourceList = new List<Source>();

			foreach (var quo in quotations)
			{
				var source = quo.Source;
				if (source != null && !sourceList.Contains(source)) sourceList.Add(source);
			}

			return sourceList;
		}
	}

}
