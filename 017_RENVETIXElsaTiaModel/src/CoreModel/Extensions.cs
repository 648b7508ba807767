/*
 * Filters a project's tags down to codes and root codes within a transaction, and walks every
 * commentable entity of a project with a visitor that can end the walk early by returning false.
 * WithMediaDoWhile visits the media of documents first, then reuses the entity walk to reach the
 * media of each relevant comment. Both walkers return false as soon as a callback returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Definitions;

using Visitor = System.Func<RENVETIX.ElsaTia.Model.CoreModel.Entity, bool>;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	public static class Extensions
	{
		public static IEnumerable<Tag> GetCodes(this Project self, Transaction transaction)
		{
			// Codes are tags whose TagType, read in the given transaction, equals Code; the query
			// is lazy, so the filter runs only when the result is enumerated.
			return self.Tags.AsEnumerableInTransaction(transaction).Where(tag => tag.GetProperty(AtlasModelDefinition.Current.Tag.TagTypeProperty, transaction) == TagType.Code);
		}

		public static IEnumerable<Tag> GetRootCodes(this Project self, Transaction transaction)
		{
			return self.GetCodes(transaction).Where(tag => tag.GetProperty(AtlasModelDefinition.Current.Tag.ParentIdProperty, transaction) == Guid.Empty);
		}
		
		public static bool WithMediaDoWhile(this Project project, Func<Medium, bool> mediaAction)
		{
			foreach (Document document in project.Documents)
			{
				if (!mediaAction(document.Medium))
					return false;
			}

			return project.WithAllCommentableEntitiesDoWhile(commentableEntity =>
			{
				bool canceled = false;

				// The comment callback cannot stop WithRelevantCommentDo itself, so the canceled
				// flag skips the remaining comments after the first false, and the entity visitor
				// then returns false to end the whole walk.
				commentableEntity.WithRelevantCommentDo(comment =>
				                                        {
				                                        	if (!canceled)
				                                        		canceled = !mediaAction(comment.Medium);
				                                        });

				return !canceled;
			});
		}
        
		/// <summary>
		/// Visits the project first, then each document followed by its layers, with each layer's
		/// quotations right after that layer, then the flat project collections, and finally the
		/// folder trees.
		/// </summary>
		public static bool WithAllCommentableEntitiesDoWhile(this Project project, Visitor entityAction)
		{
			if (!entityAction(project))
				return false;
            
			foreach (Document document in project.Documents)
			{
				if (!entityAction(document))
					return false;

				foreach (Layer layer in document.Layers)
				{
					if (!entityAction(layer))
						return false;

					foreach (Quotation quotation in layer.Quotations)
					{
						if (!entityAction(quotation))
							return false;
					}
				}
			}

			foreach (Tag tag in project.Tags)
			{
				if (!entityAction(tag))
					return false;
			}

			foreach (Memo memo in project.Memos)
			{
				if (!entityAction(memo))
					return false;
			}

			foreach (DocumentGroup documentGroup in project.DocumentGroups)
			{
				if (!entityAction(documentGroup))
					return false;
			}

			foreach (TagGroup tagGroup in project.TagGroups)
			{
				if (!entityAction(tagGroup))
					return false;
			}

			foreach (MemoGroup memoGroup in project.MemoGroups)
			{
				if (!entityAction(memoGroup))
					return false;
			}

			foreach (NetworkViewGroup networkViewGroup in project.NetworkViewGroups)
			{
				if (!entityAction(networkViewGroup))
					return false;
			}

			foreach (NetworkView networkView in project.NetworkViews)
			{
				if (!entityAction(networkView))
					return false;
			}

			foreach (Link link in project.Links)
			{
				if (!entityAction(link))
					return false;
			}

			foreach (RelationType relationType in project.RelationTypes)
			{
				if (!entityAction(relationType))
					return false;
			}

			foreach (User user in project.Users)
			{
				if (!entityAction(user))
					return false;
			}

			// A stack walks the folders iteratively, so the roots pop in reverse push order:
			// NetworkFolder first, DocumentFolder last.
			Stack<Folder> traversingStack = new Stack<Folder>();

			traversingStack.Push(project.DocumentFolder);
			traversingStack.Push(project.TagFolder);
			traversingStack.Push(project.MemoFolder);
			traversingStack.Push(project.NetworkFolder);

			while (traversingStack.Count > 0)
			{
				Folder folder = traversingStack.Pop();

				if (!entityAction(folder))
					return false;

				// Only Folder entries are pushed, so other folder entries are not visited here,
				// and subfolders are visited after their parent.
				foreach (Folder subFolder in folder.Entries.OfType<Folder>())
				{
					traversingStack.Push(subFolder);
				}
			}

			// Reached only when every callback returned true.
			return true;
		}
	}
}
