using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
	/// <summary>
	/// Business action to merge a project to the current open project
	/// </summary>
	public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
	{
		/// <summary>
		/// Merges Groups and creates a mapping between the imported and created entities
		/// </summary>
		private void MergeGroups()
		{
			// Rebuilt on every call so no mapping from an earlier merge leaks in. The Add and
			// MergeGroup paths fill it with each import group and the master group it ended up in.
			GroupMap = new Dictionary<Group, Group>();

			// The master groups are passed ordered by name. Document groups are merged first, then
			// memo, tag and network view groups.
			MergeEntity(MergeEntityType.DocumentGroup, ImportProject.DocumentGroups, MasterProject.DocumentGroups.OrderBy(g => g.Name),
				(i) => AddDocumentGroup(i as Group),
				(i, m, r) => MergeGroup(i as Group, m as Group, MergeEntityType.DocumentGroup, r),
				(i, m, r) => MergeWithDeletedDocumentGroup(i as Group, m as Group, MergeEntityType.DocumentGroup, r),
				r => UpdateDocumentGroupsCount(r));

			MergeEntity(MergeEntityType.MemoGroup, ImportProject.MemoGroups, MasterProject.MemoGroups.OrderBy(g => g.Name),
				(i) => AddMemoGroup(i as Group),
				(i, m, r) => MergeGroup(i as Group, m as Group, MergeEntityType.MemoGroup, r),
				(i, m, r) => MergeWithDeletedMemoGroup(i as Group, m as Group, MergeEntityType.MemoGroup, r),
				r => UpdateMemoGroupsCount(r));

			MergeEntity(MergeEntityType.TagGroup, ImportProject.TagGroups, MasterProject.TagGroups.OrderBy(g => g.Name),
				(i) => AddTagGroup(i as Group),
				(i, m, r) => MergeGroup(i as Group, m as Group, MergeEntityType.TagGroup, r),
				(i, m, r) => MergeWithDeletedTagGroup(i as Group, m as Group, MergeEntityType.TagGroup, r),
				r => UpdateTagGroupsCount(r));

			MergeEntity(MergeEntityType.NetworkViewGroup, ImportProject.NetworkViewGroups, MasterProject.NetworkViewGroups.OrderBy(g => g.Name),
				(i) => AddNetworkViewGroup(i as Group),
				(i, m, r) => MergeGroup(i as Group, m as Group, MergeEntityType.NetworkViewGroup, r),
				(i, m, r) => MergeWithDeletedNetworkViewGroup(i as Group, m as Group, MergeEntityType.NetworkViewGroup, r),
				r => UpdateNetworkViewGroupsCount(r));

			// Copy the mapping
			foreach (KeyValuePair<Group, Group> entityPair in GroupMap)
			{
				// EntityMap is keyed by the import group's Id, so the group mapping is visible to
				// later steps that look entities up by Id. An Id already present in EntityMap is
				// overwritten.
				EntityMap[entityPair.Key.Id] = entityPair.Value;
			}
		}

		/// <summary>
		/// Adds a document group to the master project
		/// </summary>
		/// <param name="import">Import Group</param>
		private void AddDocumentGroup(Group import)
		{
			// Find equivalent user
			User owner = GetUser(import.Owner);

			// Resolves a name that does not clash with an existing document group before the group
			// is recreated.
			string name = CheckDuplicateName(import, () => MasterProject.DocumentGroups);

			// Recreated with the import Id, so later lookups by Id resolve to this group.
			DocumentGroup newGroup = DocumentGroup.Recreate(import.Id, name, owner);

			// copy extra props
			CopyColorDefinition(import, newGroup);
			// Extra properties are copied before the group is added to the project.
			CopyComment(import, newGroup);
			CopyChangeLog(import, newGroup);

			// The group is added and mapped before its members are copied, so it already belongs
			// to the project when the links are made.
			MasterProject.AddDocumentGroup(newGroup);
			GroupMap[import] = newGroup;

			// add smart group definition
			if (import.IsSmart)
			{
				// A fresh copy of the smart query is made rather than sharing the import project's
				// instance.
				newGroup.PackedTerm = PackedTerm.Recreate(Guid.NewGuid(), import.PackedTerm.Storage);
			}

			// check for documents
			CopyDocumentsToDocumentGroup(import as DocumentGroup, newGroup);
		}

		/// <summary>
		/// Merges the import group and its contents to a different group if there transformed the master group that was deleted, or creates a new group if wasn't transformed
		/// </summary>
		/// <param name="import">the group from the import project</param>
		/// <param name="master">the group from the master project</param>
		/// <param name="type">the type of entity that is being merged</param>
		/// <param name="result">result container</param>
		private void MergeWithDeletedDocumentGroup(Group import, Group master, MergeEntityType type, MergeResult result)
		{
			// get a unique name
			string name = CheckDuplicateName(import, () => MasterProject.DocumentGroups, null);

			// add group to project
			MasterProject.AddDocumentGroup(master as DocumentGroup);

			// The detail records the name before any rename, matching the regular merge path.
			MergeResultDetail detail = new MergeResultDetail(master, master.Name);

			// When the unique name equals the current name, null is passed so MergeGroup performs
			// no rename. The deleted-group path always merges with override on.
			if (name.Equals(master.Name))
			{
				MergeGroup(import, master, type, detail, true, null);
			}
			else
			{
				MergeGroup(import, master, type, detail, true, name);
			}

			// Restoring a deleted group counts as an addition in the report. FlushConflicts runs
			// before the detail is handed to the result.
			detail.Resolved = ResolvedType.Added;
			detail.FlushConflicts();
			result.AddDetail(detail);
		}

		/// <summary>
		/// Update document groups counts on the result
		/// </summary>
		/// <param name="result">result instance</param>
		private void UpdateDocumentGroupsCount(MergeResult result)
		{
			// Counts the whole master collection, pre-existing and merged groups alike. For
			// example, 5 groups before plus 3 added gives 8.
			result.Summary.AfterMerge = MasterProject.DocumentGroups.Count;
		}

		/// <summary>
		/// Adds a new memo group to the master project
		/// </summary>
		/// <param name="import">memo group from import project</param>
		private void AddMemoGroup(Group import)
		{
			// Find equivalent user
			User owner = GetUser(import.Owner);

			// Resolves a name that does not clash with an existing memo group.
			string name = CheckDuplicateName(import, () => MasterProject.MemoGroups);

			// recreate group with id, name & owner
			MemoGroup newGroup = MemoGroup.Recreate(import.Id, name, owner);

			// copy extra props
			CopyColorDefinition(import, newGroup);
			CopyComment(import, newGroup);
			CopyChangeLog(import, newGroup);

			// add group to project
			MasterProject.AddMemoGroup(newGroup);

			// create group mapping
			GroupMap[import] = newGroup;

			// add smart group definition
			if (import.IsSmart)
			{
				// A fresh copy of the smart query is made rather than sharing the import project's
				// instance.
				newGroup.PackedTerm = PackedTerm.Recreate(Guid.NewGuid(), import.PackedTerm.Storage);
			}

			// check for memos
			CopyMemosToMemoGroup(import as MemoGroup, newGroup);
		}

		/// <summary>
		/// Merges the import group and its contents to a different group if there transformed the master group that was deleted, or creates a new group if wasn't transformed
		/// </summary>
		/// <param name="import">the group from the import project</param>
		/// <param name="master">the group from the master project</param>
		/// <param name="type">the type of entity that is being merged</param>
		/// <param name="result">result container</param>
		private void MergeWithDeletedMemoGroup(Group import, Group master, MergeEntityType type, MergeResult result)
		{
			// get a unique name
			string name = CheckDuplicateName(import, () => MasterProject.MemoGroups);

			// add group to project
			MasterProject.AddMemoGroup(master as MemoGroup);

			MergeResultDetail detail = new MergeResultDetail(master, master.Name);

			// When the unique name equals the current name, null is passed so no rename occurs.
			if (name.Equals(master.Name))
			{
				MergeGroup(import, master, type, detail, true, null);
			}
			else
			{
				MergeGroup(import, master, type, detail, true, name);
			}

			// Restoring a deleted group counts as an addition in the report.
			detail.Resolved = ResolvedType.Added;
			detail.FlushConflicts();
			result.AddDetail(detail);
		}

		/// <summary>
		/// Update memo groups counts on the result
		/// </summary>
		/// <param name="result">result instance</param>
		private void UpdateMemoGroupsCount(MergeResult result)
		{
			// Counts every memo group in the master project after the merge.
			result.Summary.AfterMerge = MasterProject.MemoGroups.Count;
		}

		/// <summary>
		/// Adds a new tag group to the master project
		/// </summary>
		/// <param name="import">tag group from import project</param>
		private void AddTagGroup(Group import)
		{
			// Find equivalent user
			User owner = GetUser(import.Owner);

			// Resolves a name that does not clash with an existing tag group.
			string name = CheckDuplicateName(import, () => MasterProject.TagGroups);

			// recreate group with id, name & owner
			TagGroup newGroup = TagGroup.Recreate(import.Id, name, owner);

			// copy extra props
			CopyColorDefinition(import, newGroup);
			CopyComment(import, newGroup);
			CopyChangeLog(import, newGroup);

			// add group to project
			MasterProject.AddTagGroup(newGroup);

			// create group mapping
			GroupMap[import] = newGroup;

			// add smart group definition
			if (import.IsSmart)
			{
				// A fresh copy of the smart query is made rather than sharing the import project's
				// instance.
				newGroup.PackedTerm = PackedTerm.Recreate(Guid.NewGuid(), import.PackedTerm.Storage);
			}

			// check for tags
			CopyTagsToTagGroup(import as TagGroup, newGroup);
		}

		/// <summary>
		/// Merges the import group and its contents to a different group if there transformed the master group that was deleted, or creates a new group if wasn't transformed
		/// </summary>
		/// <param name="import">the group from the import project</param>
		/// <param name="master">the group from the master project</param>
		/// <param name="type">the type of entity that is being merged</param>
		/// <param name="result">result container</param>
		private void MergeWithDeletedTagGroup(Group import, Group master, MergeEntityType type, MergeResult result)
		{
			// get a unique name
			string name = CheckDuplicateName(import, () => MasterProject.TagGroups);

			// add group to project
			MasterProject.AddTagGroup(master as TagGroup);

			MergeResultDetail detail = new MergeResultDetail(master, master.Name);

			// When the unique name equals the current name, null is passed so no rename occurs.
			if (name.Equals(master.Name))
			{
				MergeGroup(import, master, type, detail, true, null);
			}
			else
			{
				MergeGroup(import, master, type, detail, true, name);
			}

			// Restoring a deleted group counts as an addition in the report.
			detail.Resolved = ResolvedType.Added;
			detail.FlushConflicts();
			result.AddDetail(detail);
		}

		/// <summary>
		/// Update tag groups counts on the result
		/// </summary>
		/// <param name="result">result instance</param>
		private void UpdateTagGroupsCount(MergeResult result)
		{
			// Counts every tag group in the master project after the merge.
			result.Summary.AfterMerge = MasterProject.TagGroups.Count;
		}

		/// <summary>
		/// Adds a new network view group to the master project
		/// </summary>
		/// <param name="import">network view group from import project</param>
		private void AddNetworkViewGroup(Group import)
		{
			// Find equivalent user
			User owner = GetUser(import.Owner);

			// Resolves a name that does not clash with an existing network view group.
			string name = CheckDuplicateName(import, () => MasterProject.NetworkViewGroups);

			// recreate group with id, name & owner
			NetworkViewGroup newGroup = NetworkViewGroup.Recreate(import.Id, name, owner);

			// copy extra props
			CopyColorDefinition(import, newGroup);
			CopyComment(import, newGroup);
			CopyChangeLog(import, newGroup);

			// add group to project
			MasterProject.AddNetworkViewGroup(newGroup);

			// create group mapping
			GroupMap[import] = newGroup;

			// add smart group definition
			if (import.IsSmart)
			{
				// A fresh copy of the smart query is made rather than sharing the import project's
				// instance.
				newGroup.PackedTerm = PackedTerm.Recreate(Guid.NewGuid(), import.PackedTerm.Storage);
			}

			// check for network views
			CopyNetworkViewsToNetworkViewGroup(import as NetworkViewGroup, newGroup);
		}

		/// <summary>
		/// Merges the import group and its contents to a different group if there transformed the master group that was deleted, or creates a new group if wasn't transformed
		/// </summary>
		/// <param name="import">the group from the import project</param>
		/// <param name="master">the group from the master project</param>
		/// <param name="type">the type of entity that is being merged</param>
		/// <param name="result">result container</param>
		private void MergeWithDeletedNetworkViewGroup(Group import, Group master, MergeEntityType type, MergeResult result)
		{
			// get a unique name
			string name = CheckDuplicateName(import, () => MasterProject.NetworkViewGroups);

			// add group to project
			MasterProject.AddNetworkViewGroup(master as NetworkViewGroup);

			MergeResultDetail detail = new MergeResultDetail(master, master.Name);

			// When the unique name equals the current name, null is passed so no rename occurs.
			if (name.Equals(master.Name))
			{
				MergeGroup(import, master, type, detail, true, null);
			}
			else
			{
				MergeGroup(import, master, type, detail, true, name);
			}

			// Restoring a deleted group counts as an addition in the report.
			detail.Resolved = ResolvedType.Added;
			detail.FlushConflicts();
			result.AddDetail(detail);
		}

		/// <summary>
		/// Update network view groups counts on the result
		/// </summary>
		/// <param name="result">result instance</param>
		private void UpdateNetworkViewGroupsCount(MergeResult result)
		{
			// Counts every network view group in the master project after the merge.
			result.Summary.AfterMerge = MasterProject.NetworkViewGroups.Count;
		}

		/// <summary>
		/// Merges an import Group into Master
		/// </summary>
		/// <param name="import">Import Group</param>
		/// <param name="master">Master Group</param>
		/// <param name="result">Result</param>
		private void MergeGroup(Group import, Group master, MergeEntityType type, MergeResult result, string newName = null)
		{
			// The detail is created with the master's name before the merge, because the merge may
			// rename the group.
			MergeResultDetail detail = new MergeResultDetail(master, master.Name);

			bool merged = MergeGroup(import, master, type, detail, IsOverride, newName);

			// Any recorded change marks the detail as Changed; a merge with no changes marks it as
			// NoSpecial.
			detail.Resolved = merged ? ResolvedType.Changed : ResolvedType.NoSpecial;
			result.AddDetail(detail);
		}

		/// <summary>
		/// Returns true when a property, the smart query or the comment changed. The member copy
		/// runs whether or not anything changed. With useOverride off, the only property change
		/// made is the optional rename.
		/// </summary>
		private bool MergeGroup(Group import, Group master, MergeEntityType type, MergeResultDetail detail, bool useOverride, string newName)
		{
			bool changes = false;

			// check for special merge mode (overwrite existing), and set special props
			if (useOverride)
			{
				// merge entity properties
				changes = MergeEntityProperties(import, master, detail, useOverride, newName);

				// smart group - PackedTerm
				if (import.IsSmart && (!master.IsSmart || import.PackedTerm.Id != master.PackedTerm.Id))
				{
					// The query difference is recorded as a conflict before the master's query is
					// replaced, so the report still reflects the state before the merge.
					detail.AddConflictType(Helper.CreateMergeProperty(
						MergeConflictType.Query,
						master,
						import,
						Resolve));

					// A master group that was not smart becomes smart here. The two queries are
					// compared only by PackedTerm Id, not by content.
					master.PackedTerm = PackedTerm.Recreate(Guid.NewGuid(), import.PackedTerm.Storage);
					changes = true;
				}
			}
			else if (!string.IsNullOrEmpty(newName))
			{
				// override name if provided
				master.Name = newName;
			}

			// The comment is merged in both modes; useOverride only decides how conflicts are
			// resolved.
			if (MergeComment(import, master, detail, useOverride))
			{
				changes = true;
			}

			// add group mapping
			GroupMap[import] = master;

			// check for members
			switch (type)
			{
				// Any other entity type falls through the switch without copying members.
				case MergeEntityType.DocumentGroup:
					CopyDocumentsToDocumentGroup(import as DocumentGroup, master as DocumentGroup);
					break;
				case MergeEntityType.MemoGroup:
					CopyMemosToMemoGroup(import as MemoGroup, master as MemoGroup);
					break;
				case MergeEntityType.TagGroup:
					CopyTagsToTagGroup(import as TagGroup, master as TagGroup);
					break;
				case MergeEntityType.NetworkViewGroup:
					CopyNetworkViewsToNetworkViewGroup(import as NetworkViewGroup, master as NetworkViewGroup);
					break;
			}

			return changes;
		}

		/// <summary>
		/// Copies documents between two groups
		/// </summary>
		/// <param name="importGroup">source document group</param>
		/// <param name="masterGroup">target document group</param>
		private void CopyDocumentsToDocumentGroup(DocumentGroup importGroup, DocumentGroup masterGroup)
		{
			// This is a deferred LINQ query, so every Contains call re-enumerates the master
			// group's current entries. That is harmless here because the new links are only added
			// after the loop ends.
			var existingGuids = masterGroup.ExplicitEntries.Select(d => d.Id);

			List<Document> entities = new List<Document>();

			foreach (Document document in importGroup.ExplicitEntries)
			{
				// Members already linked to the master group are skipped, so re-merging never
				// requests a duplicate link.
				if (existingGuids.Contains(document.Id)) continue;

				// Maps the import document to its master counterpart. Anything that does not
				// resolve to a Document, including null, is left out.
				ProjectLibraryObject entity = GetEntity(document);
				if (entity is Document doc)
				{
					entities.Add(doc);
				}
			}

			// The add action only runs when at least one new member was found. An import group
			// with no new members triggers no action.
			if (entities.Count > 0)
			{
				// add link
				AddDocumentsToDocumentGroupAction action = new AddDocumentsToDocumentGroupAction(MasterSession, masterGroup)
				{
					Items = entities.ToArray()
				};

				action.Execute(WorkUnit);
			}
		}

		/// <summary>
		/// Copies network views between two groups
		/// </summary>
		/// <param name="importGroup">source network view group</param>
		/// <param name="masterGroup">target network view group</param>
		private void CopyNetworkViewsToNetworkViewGroup(NetworkViewGroup importGroup, NetworkViewGroup masterGroup)
		{
			// Deferred query; it is re-evaluated on each Contains call, just as for documents.
			var existingGuids = masterGroup.ExplicitEntries.Select(d => d.Id);

			List<NetworkView> entities = new List<NetworkView>();

			foreach (NetworkView networkView in importGroup.ExplicitEntries)
			{
				if (existingGuids.Contains(networkView.Id)) continue;

				// Only results that resolve to a NetworkView in the master project are linked.
				ProjectLibraryObject entity = GetEntity(networkView);
				if (entity is NetworkView nw)
				{
					entities.Add(nw);
				}
			}

			if (entities.Count > 0)
			{
				// add link
				AddNetworkViewsToNetworkViewGroupAction action = new AddNetworkViewsToNetworkViewGroupAction(MasterSession, masterGroup)
				{
					Items = entities.ToArray()
				};

				action.Execute(WorkUnit);
			}
		}

		/// <summary>
		/// Copies memos between two groups
		/// </summary>
		/// <param name="importGroup">source memo group</param>
		/// <param name="masterGroup">target memo group</param>
		private void CopyMemosToMemoGroup(MemoGroup importGroup, MemoGroup masterGroup)
		{
			// Deferred query; it is re-evaluated on each Contains call, just as for documents.
			var existingGuids = masterGroup.ExplicitEntries.Select(d => d.Id);

			List<Memo> entities = new List<Memo>();

			foreach (Memo memo in importGroup.ExplicitEntries)
			{
				if (existingGuids.Contains(memo.Id)) continue;

				// Only results that resolve to a Memo in the master project are linked.
				ProjectLibraryObject entity = GetEntity(memo);
				if (entity is Memo m)
				{
					entities.Add(m);
				}
			}

			if (entities.Count > 0)
			{
				// add link
				AddMemosToMemoGroupAction action = new AddMemosToMemoGroupAction(MasterSession, masterGroup)
				{
					Items = entities.ToArray()
				};

				action.Execute(WorkUnit);
			}
		}
	}
}
