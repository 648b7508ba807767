/*
 * Merges documents, transcripts, edited documents, memos and quotations, and folder trees from the
 * import project into the master project. Document merges record each import-to-master pair in
 * DocumentMap, and folder merges record theirs in FolderMap and then in EntityMap. Edited items
 * are first created in the master and queued in the AddedEdited* dictionaries. Later passes then
 * link each queued item into the master groups and networks whose Id matches a group or network
 * holding the import item. The queues must be filled before those passes run, and MergeFolders
 * must run before GetMasterFolder can return anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
	public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
	{
		/// <summary>
		/// Rebuilds the import transcript on the master document using the medium from
		/// GetOrMigrateMasterDocumentMediumForImport, and copies nothing when no medium comes back.
		/// The new TranscriptExtension is not kept in a variable, so constructing it with
		/// masterDocument is the only effect here.
		/// </summary>
		private void CopyTranscriptToMaster(TranscriptExtension transcriptExtension, Document masterDocument)
		{
			Medium medium = GetOrMigrateMasterDocumentMediumForImport(transcriptExtension);
			if (medium == null)
				return;

			// Each synchro point is rebuilt from CopyLocation of its text and multimedia
			// locations. The projection is lazy and runs only when the constructor enumerates it.
			IEnumerable<SynchroPoint> synchroPoints =
				transcriptExtension.SynchroPoints.Select(sp => new SynchroPoint(
					sp.TextLocation.CopyLocation(),
					sp.MultimediaLocation.CopyLocation()));

			new TranscriptExtension(masterDocument, medium, synchroPoints, true);
		}

		/// <summary>
		/// Merges a matched pair under the action-wide IsOverride setting. The detail becomes
		/// Changed if the properties, comment or synchro points changed, and Same otherwise.
		/// </summary>
		private void MergeDocument(Document import, Document master, MergeResult result)
		{
			MergeResultDetail detail = new MergeResultDetail(master, master.Name);

			bool changed = MergeDocument(import, master, detail, IsOverride);

			detail.Resolved = changed ? ResolvedType.Changed : ResolvedType.Same;
			result.AddDetail(detail);
		}

		/// <summary>
		/// Handles an import document whose master counterpart was deleted: the master is added
		/// back to MasterProject, merged with override forced on, and always reported as Added. The
		/// duplicate-name check runs before the master is re-added to MasterProject.Documents.
		/// </summary>
		private void MergeWithDeletedDocument(Document import, Document master, MergeResult result)
		{
			string newName = CheckDuplicateName(import, () => MasterProject.Documents);
			MasterProject.AddDocument(master);

			MergeResultDetail detail = new MergeResultDetail(master, master.Name);
			if (!newName.Equals(master.Name))
				MergeDocument(import, master, detail, true, newName);
			else
				MergeDocument(import, master, detail, true);
			detail.Resolved = ResolvedType.Added;
			detail.FlushConflicts();
			result.AddDetail(detail);
		}

		/// <summary>
		/// With override, all properties, plus newName when one is given, go through
		/// MergeEntityProperties; without it, only a non-empty newName is applied. Comment and
		/// synchro-point merges run in both modes, and any true result from them marks the document
		/// changed.
		/// </summary>
		private bool MergeDocument(Document import, Document master, MergeResultDetail detail, bool useOverride, string newName = null)
		{
			bool changed = false;
			if (useOverride)
			{
				changed = MergeEntityProperties(import, master, detail, useOverride, newName);
			}
			else if (!string.IsNullOrEmpty(newName))
			{
				master.Name = newName;
				changed = true;
			}

			if (MergeComment(import, master, detail, useOverride))
				changed = true;

			if (MergeTranscriptSynchroPoints(import, master, detail, useOverride))
				changed = true;

			// Record mapping for group/network/quotation repair.
			// Both cases (matched and recreated) record the mapping because
			// quotations in the import file reference the import document,
			// and we need to map those to the master document for repair.
			DocumentMap[import] = master;

			return changed;
		}

		/// <summary>
		/// Acts only with override and when both documents have a transcript. Identical synchro
		/// points leave the master untouched; otherwise the master takes over the import points and
		/// a SynchroPoint conflict is logged.
		/// </summary>
		private bool MergeTranscriptSynchroPoints(Document import, Document master, MergeResultDetail detail, bool useOverride)
		{
			if (!useOverride)
				return false;

			TranscriptExtension importTE = import.TranscriptExtension;
			TranscriptExtension masterTE = master.TranscriptExtension;
			if (importTE == null || masterTE == null)
				return false;

			if (masterTE.ContainsSameSynchroPointsAs(importTE))
				return false;

			masterTE.TakeOverSynchroPointsFrom(importTE);
			detail.AddConflictType(Helper.CreateMergeProperty(
				MergeConflictType.SynchroPoint, masterTE, importTE, Resolve));
			return true;
		}

		/// <summary>
		/// Creates a fresh master document from an edited import document. If the master copy was
		/// deleted, it is only reported as Added. Otherwise it is queued in AddedEditedDocuments,
		/// keyed by the import document, so AddEditedDocumentsToRelatedElements can place it later,
		/// and it is reported as EditedAdded.
		/// </summary>
		private void AddEditedDocument(Document import, MergeResult result, bool deletedMaster)
		{
			Document newDocument = EstablishNewMasterDocument(import, true);
			if (deletedMaster)
			{
				result.AddDetail(new MergeResultDetail(newDocument, ResolvedType.Added, GetDocumentId(newDocument)));
				return;
			}

			AddedEditedDocuments[import] = newDocument;

			result.AddDetail(new MergeResultDetail(newDocument, ResolvedType.EditedAdded,
				GetDocumentId(newDocument)));
		}

		/// <summary>
		/// Works only on what AddEditedDocument queued; each key is the import document and each
		/// value is its new master document.
		/// </summary>
		private void AddEditedDocumentsToRelatedElements()
		{
			foreach (KeyValuePair<Document, Document> pair in AddedEditedDocuments)
			{
				CopyEditedDocumentToGroups(pair.Value, pair.Key.Groups());
				CopyEditedDocumentToNetworks(pair.Value, pair.Key);
			}
		}

		/// <summary>
		/// Only DocumentGroup memberships of the import document are carried over. Groups are
		/// matched by Id, and missing or smart master groups are skipped. Each addition runs as an
		/// AddDocumentsToDocumentGroupAction inside the current WorkUnit.
		/// </summary>
		private void CopyEditedDocumentToGroups(Document newDocument, IEnumerable<Group> importGroups)
		{
			foreach (Group group in importGroups)
			{
				if (!(group is DocumentGroup importGroup))
					continue;

				DocumentGroup documentGroup = MasterProject.DocumentGroups.FirstOrDefault(dg => dg.Id == importGroup.Id);

				if (documentGroup == null || documentGroup.IsSmart)
					continue;

				AddDocumentsToDocumentGroupAction action = new AddDocumentsToDocumentGroupAction(MasterSession, documentGroup);
				action.Items = new Document[] { newDocument };
				action.Execute(WorkUnit);
			}
		}

		/// <summary>
		/// Every import network holding a node for the import document yields one new node in the
		/// master network with the same Id.
		/// </summary>
		private void CopyEditedDocumentToNetworks(Document newDocument, Document import)
		{
			foreach (NetworkView importNetwork in ImportProject.NetworkViews)
			{
				NetworkViewNode importNode = importNetwork.Nodes.FirstOrDefault(n => n.Entity == import);

				if (importNode == null)
					continue;

				CopyEditedDocumentToNetwork(newDocument, importNetwork, importNode);
			}
		}

		private void CopyEditedDocumentToNetwork(Document newDocument, NetworkView importNetwork, NetworkViewNode importNode)
		{
			// If the master has no network with this Id, no node is added. The new node keeps the
			// import node's position and extent, gets a new Guid, and takes Nodes.Count + 1 as its
			// last argument, so a network with 4 nodes passes 5.
			NetworkView networkView = MasterProject.NetworkViews.FirstOrDefault(nv => nv.Id == importNetwork.Id);

			if (networkView != null)
			{
				NetworkViewNode newNode = NetworkViewNode.Recreate(Guid.NewGuid(), newDocument,
					importNode.Position, importNode.Extent, networkView.Nodes.Count + 1);
				networkView.Nodes.Add(newNode);
			}
		}

		/// <summary>
		/// Quotations that came from edited documents are carried into networks only; no group
		/// membership is copied for them.
		/// </summary>
		private void AddEditedQuotationsOfDocumentsToRelatedElements()
		{
			foreach (KeyValuePair<Quotation, Quotation> pair in AddedQuotationForEditedDocuments)
			{
				CopyEditedQuotationToNetworks(pair.Value, pair.Key);
			}
		}

		private void CopyEditedQuotationToNetworks(Quotation newQuotation, Quotation import)
		{
			foreach (NetworkView importNetwork in ImportProject.NetworkViews)
			{
				NetworkViewNode importNode = importNetwork.Nodes.FirstOrDefault(n => n.Entity == import);

				if (importNode == null)
					continue;

				CopyEditedQuotationToNetwork(newQuotation, importNetwork, importNode);
			}
		}

		private void CopyEditedQuotationToNetwork(Quotation newQuotation, NetworkView importNetwork, NetworkViewNode importNode)
		{
			NetworkView networkView = MasterProject.NetworkViews.FirstOrDefault(nv => nv.Id == importNetwork.Id);

			if (networkView != null)
			{
				NetworkViewNode newNode = NetworkViewNode.Recreate(Guid.NewGuid(), newQuotation,
					importNode.Position, importNode.Extent, networkView.Nodes.Count + 1);
				networkView.Nodes.Add(newNode);
			}
		}

		/// <summary>
		/// Copies every quotation in the import source's active layer as a new quotation in the
		/// master's active layer, and returns how many were added.
		/// </summary>
		private int MergeQuotationsForEditedSource(Source master, Source import, MergeResult result, Dictionary<Quotation, Quotation> AddedQuotationForEdited)
		{
			master.ActiveLayer();
			Layer importLayer = import.ActiveLayer();

			int count = 0;
			foreach (Quotation quotation in importLayer.Quotations)
			{
				// The high-water mark is incremented before use, so with a mark of 12 the first
				// copy gets 13 and the mark is left at 13.
				Quotation newQuotation = Quotation.Recreate(Guid.NewGuid(), ++master.QuotationHighwaterMark, GetUser(import.Owner), quotation.Name, quotation.PlainText, quotation.IsAbbreviated);
				// Color and change log are copied from the import source, while the comment comes
				// from the individual quotation.
				CopyColorDefinition(import, newQuotation);
				CopyAsNewComment(quotation, newQuotation);
				CopyChangeLog(import, newQuotation);
				// The location is cloned under a new Guid, so the copy gets its own location
				// identity.
				newQuotation.Location = quotation.Location.CloneLocation(Guid.NewGuid());
				master.ActiveLayer().AddQuotation(newQuotation);
				// The mapping is stored both in the shared QuotationMap and in the caller's
				// dictionary, which later drives network placement.
				QuotationMap[quotation] = newQuotation;
				AddedQuotationForEdited[quotation] = newQuotation;
				result.AddDetail(new MergeResultDetail(newQuotation, ResolvedType.Added, newQuotation.DisplayNumber));
				count++;
			}

			return count;
		}

		/// <summary>
		/// Same flow as AddEditedDocument, but for memos: queued in AddedEditedMemos unless the
		/// master was deleted.
		/// </summary>
		private void AddEditedMemo(Memo import, MergeResult result, bool deletedMaster)
		{
			Memo newMemo = EstablishNewMasterMemo(import, true);
			if (deletedMaster)
			{
				result.AddDetail(new MergeResultDetail(newMemo, ResolvedType.Added, GetMemoId(newMemo)));
				return;
			}

			AddedEditedMemos[import] = newMemo;

			result.AddDetail(new MergeResultDetail(newMemo, ResolvedType.EditedAdded,
				GetMemoId(newMemo)));
		}

		private void AddEditedMemosToRelatedElements()
		{
			foreach (KeyValuePair<Memo, Memo> pair in AddedEditedMemos)
			{
				CopyEditedMemoToGroups(pair.Value, pair.Key.Groups());
				CopyEditedMemoToNetworks(pair.Value, pair.Key);
			}
		}

		/// <summary>
		/// Only MemoGroup memberships are carried over, matched by Id and skipping missing or smart
		/// master groups.
		/// </summary>
		private void CopyEditedMemoToGroups(Memo newMemo, IEnumerable<Group> importGroups)
		{
			foreach (Group group in importGroups)
			{
				if (!(group is MemoGroup importGroup))
					continue;

				MemoGroup memoGroup = MasterProject.MemoGroups.FirstOrDefault(dg => dg.Id == importGroup.Id);

				if (memoGroup == null || memoGroup.IsSmart)
					continue;

				AddMemosToMemoGroupAction action = new AddMemosToMemoGroupAction(MasterSession, memoGroup);
				action.Items = new[] { newMemo };
				action.Execute(WorkUnit);
			}
		}

		/// <summary>
		/// Adds one node for the new memo to the master counterpart of every import network that
		/// holds the import memo.
		/// </summary>
		private void CopyEditedMemoToNetworks(Memo newMemo, Memo import)
		{
			foreach (NetworkView importNetwork in ImportProject.NetworkViews)
			{
				NetworkViewNode importNode = importNetwork.Nodes.FirstOrDefault(n => n.Entity == import);

				if (importNode == null)
					continue;

				CopyEditedMemoToNetwork(newMemo, importNetwork, importNode);
			}
		}

		private void CopyEditedMemoToNetwork(Memo newMemo, NetworkView importNetwork, NetworkViewNode importNode)
		{
			NetworkView networkView = MasterProject.NetworkViews.FirstOrDefault(nv => nv.Id == importNetwork.Id);

			if (networkView != null)
			{
				NetworkViewNode newNode = NetworkViewNode.Recreate(Guid.NewGuid(), newMemo,
					importNode.Position, importNode.Extent, networkView.Nodes.Count + 1);
				networkView.Nodes.Add(newNode);
			}
		}

		/// <summary>
		/// Memo quotations reuse the document-quotation network copy and get no group placement.
		/// </summary>
		private void AddEditedQuotationsOfMemosToRelatedElements()
		{
			foreach (KeyValuePair<Quotation, Quotation> pair in AddedQuotationForEditedMemos)
			{
				CopyEditedQuotationToNetworks(pair.Value, pair.Key);
			}
		}

		/// <summary>
		/// FolderMap is reset here, and the four root trees are merged into one Folder result. Each
		/// import folder Id is then mapped to its master folder in EntityMap. AfterMerge is
		/// recounted once the trees are merged.
		/// </summary>
		private void MergeFolders()
		{
			FolderMap = new Dictionary<Folder, Folder>();

			int countImport = CountFolders(ImportProject);
			int countMaster = CountFolders(MasterProject);
			MergeResult result = new MergeResult(MergeEntityType.Folder, countImport, countMaster);
			MergeSummary[MergeEntityType.Folder] = result;

			MergeFolderTree(ImportProject.DocumentFolder, MasterProject.DocumentFolder, result);
			MergeFolderTree(ImportProject.TagFolder, MasterProject.TagFolder, result);
			MergeFolderTree(ImportProject.MemoFolder, MasterProject.MemoFolder, result);
			MergeFolderTree(ImportProject.NetworkFolder, MasterProject.NetworkFolder, result);

			foreach (var kvp in FolderMap)
				EntityMap[kvp.Key.Id] = kvp.Value;

			result.Summary.AfterMerge = CountFolders(MasterProject);
		}

		/// <summary>
		/// Walks the import tree depth-first and matches each child folder by Id only among the
		/// master root's direct child folders. A missing folder is created; with override an
		/// existing one gets its properties merged; otherwise it counts as Same. Comments are
		/// merged in every case, and each pair goes into FolderMap before recursing.
		/// </summary>
		private void MergeFolderTree(Folder importRoot, Folder masterRoot, MergeResult result)
		{
			if (importRoot == null || masterRoot == null)
				return;

			foreach (Folder importChild in importRoot.Entries.OfType<Folder>().ToList())
			{
				Folder masterChild = masterRoot.Entries.OfType<Folder>().FirstOrDefault(f => f.Id == importChild.Id);

				MergeResultDetail detail;
				bool added = false;
				bool changed = false;
				if (masterChild == null)
				{
					// The new folder's name starts from the import name and is made unique against
					// the folders already directly under masterRoot.
					string newName = new FolderNamingRule(() => masterRoot.Entries.OfType<Folder>()) { Name = importChild.Name }.EnsureNameToBeUnique(true, null);
					masterChild = Folder.CreateFolder(MasterProject, 
						newName,
						importChild.ContentType,
						GetUser(importChild.Author),
						GetUser(importChild.Owner),
						masterRoot);

					detail = new MergeResultDetail(masterChild, ResolvedType.Added, masterChild.Name);
					added = true;
				}
				else if (IsOverride)
				{
					detail = new MergeResultDetail(masterChild, masterChild.Name);
					changed = MergeEntityProperties(importChild, masterChild, detail, true);
				}
				else
				{
					detail = new MergeResultDetail(masterChild, ResolvedType.Same, masterChild.Name);
				}

				// Merge comment into the same detail
				if (MergeComment(importChild, masterChild, detail, IsOverride))
					changed = true;
				// Newly added folders stay Added even if the comment merge also reported a change.
				if (!added)
					detail.Resolved = changed ? ResolvedType.Changed : ResolvedType.Same;
				result.AddDetail(detail);
				FolderMap[importChild] = masterChild;

				// Recurse into sub-folders
				MergeFolderTree(importChild, masterChild, result);
			}
		}

		/// <summary>
		/// Returns null when the import entity has no folder or its folder was never mapped by
		/// MergeFolders.
		/// </summary>
		private Folder GetMasterFolder(Entity importEntity)
		{
			if (importEntity.Folder == null)
				return null;
			return FolderMap.TryGetValue(importEntity.Folder, out var mf) ? mf : null;
		}

		/// <summary>
		/// Only descendants are counted, not the roots: a document root with two child folders, one
		/// of which holds a subfolder, counts as 3.
		/// </summary>
		private int CountFolders(Project project)
		{
			return CountChildFolders(project.DocumentFolder) +
			       CountChildFolders(project.TagFolder) +
			       CountChildFolders(project.MemoFolder) +
			       CountChildFolders(project.NetworkFolder);
		}

		private static int CountChildFolders(Folder folder)
		{
			if (folder == null)
				return 0;
			int count = 0;
			foreach (Folder child in folder.Entries.OfType<Folder>())
			{
				// Each child counts itself plus all of its nested folders.
				count += 1 + CountChildFolders(child);
			}
			return count;
		}
	}
}
