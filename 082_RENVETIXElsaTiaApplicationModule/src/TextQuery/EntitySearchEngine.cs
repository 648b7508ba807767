using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// Search without a search term: every entity of the chosen kinds that the configured author
	/// created is a hit.
	/// </summary>
	public class EntitySearchEngine : SearchEngine
	{
		public EntitySearchEngine(ProjectSession session, TextSearchConfiguration configuration)
			: base(session, configuration)
		{
		}

		public override IEnumerable<Hit> Search(AsyncWorkUnit wu)
		{
			Hits = new List<Hit>();
			IWorkClient client = wu.AsyncClient;
			client.IsCancelEnabled = true;

			Add(Configuration.Documents, Documents, EntityTypeClassification.Document, client);
			Add(Configuration.Memos, Memos, EntityTypeClassification.Memo, client);
			Add(Configuration.Tags, Tags, EntityTypeClassification.Tag, client);
			Add(Configuration.Quotations, Quotations, EntityTypeClassification.Quotation, client);
			Add(Configuration.NetworkViews, NetworkViews, EntityTypeClassification.NetworkView, client);
			Add(Configuration.DocumentGroups, DocumentGroups, EntityTypeClassification.DocumentGroup, client);
			Add(Configuration.MemoGroups, MemoGroups, EntityTypeClassification.MemoGroup, client);
			Add(Configuration.TagGroups, TagGroups, EntityTypeClassification.TagGroup, client);
			Add(Configuration.NetworkGroups, NetworkViewsGroups, EntityTypeClassification.NetworkViewGroup, client);
			Add(Configuration.CodeLinks, CodeLinks, EntityTypeClassification.CodeLink, client);
			Add(Configuration.HyperLinks, HyperLinks, EntityTypeClassification.HyperLink, client);
			Add(Configuration.Folders, Folders, EntityTypeClassification.Folder, client);

			Hits.Sort(new HitComparer());
			return Hits;
		}

		private void Add(bool searched, IEnumerable<Entity> entities, EntityTypeClassification classification, IWorkClient client)
		{
			if (!searched || client.IsCanceled)
			{
				return;
			}

			// Without an author every entity of the kind is a hit.
			foreach (var entity in entities.Where(e => Author == null || e.Creator == Author))
			{
				Hits.Add(new Hit(entity, classification) { HitType = HitType.Entity });
			}
		}
	}
}
