/*
 * Provides the static handlers behind entity context-menu commands: opening entities in an ad hoc
 * network, editing comments, renaming, deleting, in-vivo coding and quick coding. It also has
 * filters that pick out tags, tag groups, documents and document groups holding text or searchable
 * content. Deletion runs in a fixed order: the entity kind is taken from the first selected item,
 * tag and folder deletions may first ask whether orphaned quotations should go too, and then a
 * delete action is wrapped in an ExecuteWorkInfo with singular or plural progress messages. Coding
 * commands build a CreateCodingAction and run it inside the UI service's ExecuteWork callback, one
 * work unit per command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Quotations;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Stateless holder of static command handlers; every method gets the session and UI service it
    /// needs as arguments, so no state is kept between calls.
    /// </summary>
    public class CommonCommands
    {
        /// <summary>
        /// Opens the given entities together in a new ad hoc network view; a null or empty list
        /// does nothing, so callers need not check the selection first.
        /// </summary>
        public static void OpenInNetworkView(ProjectUiSession session, IUiService service,
            List<Entity> entities)
        {
            if (entities != null && entities.Any())
            {
                DefaultOpenNetworkViewService.OpenAdHocNetwork(session, entities, service);
            }
        }

        /// <summary>
        /// Opens the comment editor for one entity; any null argument makes the call a no-op
        /// instead of passing nulls on to CommentaryControl.
        /// </summary>
        public static void EditComment(ProjectUiSession session, IUiService service, Entity entity)
        {
            if (entity == null || session == null || service == null)
            {
                return;
            }
            CommentaryControl.EditComment(entity, session, service);
        }

        /// <summary>
        /// Deletes a selection whose kind is decided by its first entity. For tags and folders the
        /// user may first be asked whether quotations that would be left with no links should also
        /// be deleted; that answer is passed on as deleteQuotations. After the delete work runs,
        /// groups that the action reported as not deleted are listed to the user.
        /// </summary>
        public static void DeleteEntities(ProjectUiSession session, IUiService service, List<Entity> entities)
        {
            if (entities == null || !entities.Any())
            {
                return;
            }
            // All three flags look only at the first entity, so a mixed selection is treated as
            // that entity's kind.
            bool isGroup = entities.First() is Group;
            bool isTag = entities.First() is Tag;
            bool isFolder = entities.First() is Folder;
            // Stays false unless the tag or folder branch below asks and the user confirms, so
            // other kinds never delete quotations as a side effect.
            bool deleteQuotations = false;
            if (isTag)
            {
                // Only Tag items are handed to the helper, and the question is asked only when it
                // finds at least one orphaned quotation, so deleting tags whose quotations stay
                // linked elsewhere raises no prompt.
                var helper = new DeleteTagHelper(entities.OfType<Tag>().ToList(), session, service);
                helper.DetermineOrphanedQuotations();
                if (helper.OrphanedQuotations.Any())
                {
                    deleteQuotations = helper.AskUser();
                }
            }
            else if (isFolder)
            {
                deleteQuotations = CheckOrphanedQuotationsInFolders(
                    entities.OfType<Folder>().ToList(), session, service);
            }

            // The null-conditional call covers an entity kind that GetDeleteExecuteWorkInfo does
            // not handle, for which it returns null and nothing is deleted.
            var executeInfo = GetDeleteExecuteWorkInfo(session, entities, deleteQuotations);
            executeInfo?.Execute(service);

            if (isGroup)
            {
                // NotDeletedGroups is read after Execute, so it holds what the action reported
                // once the work had run.
                var notDeleted = executeInfo.NotDeletedGroups;
                if (notDeleted.Any())
                {
                    ReportNotDeletedGroups(notDeleted, service);
                }
            }
        }

        /// <summary>
        /// Works out, for folders about to be deleted, which quotations would have nothing left
        /// linking to them, and asks the user once whether to delete them. Tags and memos are
        /// gathered from the whole folder tree first, so a quotation linked only to items inside
        /// the deleted folders counts as orphaned even when those items sit in different
        /// subfolders. It returns true only if orphans exist and the user answers Yes.
        /// </summary>
        private static bool CheckOrphanedQuotationsInFolders(List<Folder> folders, ProjectUiSession session, IBasicUiService service)
        {
            var allTagsInFolders = new List<Tag>();
            var allMemosInFolders = new List<Memo>();
            foreach (var folder in folders)
            {
                // Fills both lists through recursion, so tags and memos in nested subfolders are
                // included.
                CollectEntitiesFromFolder(folder, allTagsInFolders, allMemosInFolders);
            }
            var allOrphanedQuotations = new List<Quotation>();
            if (allTagsInFolders.Any())
            {
                // Tag-based orphans are found by the same helper used for plain tag deletion; its
                // result seeds the list that the memo pass extends.
                var tagHelper = new DeleteTagHelper(allTagsInFolders, session, service);
                tagHelper.DetermineOrphanedQuotations();
                allOrphanedQuotations.AddRange(tagHelper.OrphanedQuotations);
            }
            if (allMemosInFolders.Any())
            {
                // Both id sets cover the whole folder selection, so a link to any tag or memo
                // being deleted does not keep a quotation alive.
                var deletingTagIds = new HashSet<Guid>(allTagsInFolders.Select(t => t.Id));
                var deletingMemoIds = new HashSet<Guid>(allMemosInFolders.Select(m => m.Id));
                foreach (var memo in allMemosInFolders)
                {
                    foreach (var quotation in memo.LinkedQuotations)
                    {
                        // Skips quotations already found through tags or through an earlier memo,
                        // so the count in the message has no duplicates; the check is a linear
                        // List lookup.
                        if (allOrphanedQuotations.Contains(quotation))
                        {
                            continue;
                        }
                        // Example: a quotation linked to memo M1 and tag T1, both inside the
                        // folders, and shown in no network view, is added; if it is also linked to
                        // memo M2 outside the folders, it is not.
                        if (IsQuotationOrphanedAfterDeletion(quotation, deletingTagIds, deletingMemoIds, session.Project))
                        {
                            allOrphanedQuotations.Add(quotation);
                        }
                    }
                }
            }
            if (allOrphanedQuotations.Any())
            {
                var message = UiStrings.CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵
                    .UiString();
                // The localized text is used as a format string whose single argument is the
                // number of orphaned quotations found.
                message = string.Format((string)message, allOrphanedQuotations.Count).UiString();
                var deleteOrphaned = service.Ask(
                    message,
                    UiStrings.Global__Delete_Orphaned_Quotations.UiString(),
                    MessageButtons.YesNo);
                return deleteOrphaned == MessageResult.Yes;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a quotation would have nothing left linking to it once the given tags
        /// and memos are gone. Incoming and outgoing links are checked in both directions: a link
        /// to a tag or memo that is not being deleted, any link to another quotation, any hyperlink
        /// to or from a quotation, or a node for it in any network view of the project makes it not
        /// orphaned. Links whose other end is none of these kinds are ignored. An empty id set
        /// means every tag or memo link keeps the quotation.
        /// </summary>
        private static bool IsQuotationOrphanedAfterDeletion(
            Quotation quotation,
            HashSet<Guid> deletingTagIds,
            HashSet<Guid> deletingMemoIds,
            Project project)
        {
            foreach (var link in quotation.IncomingLinks)
            {
                // A link to a tag being deleted is skipped with continue; the first link to a tag
                // that survives ends the check with false.
                if (link.Source is Tag tag)
                {
                    if (deletingTagIds.Contains(tag.Id))
                    {
                        continue;
                    }
                    return false;
                }
                if (link.Source is Memo memo)
                {
                    if (deletingMemoIds.Contains(memo.Id))
                    {
                        continue;
                    }
                    return false;
                }
                // A quotation-to-quotation link keeps the quotation whatever is being deleted,
                // since only tags and memos are removed here.
                if (link.Source is Quotation)
                {
                    return false;
                }
            }
            // Outgoing links get the same rules as incoming ones, looking at the target end
            // instead of the source.
            foreach (var link in quotation.OutgoingLinks)
            {
                if (link.Target is Tag tag)
                {
                    if (deletingTagIds.Contains(tag.Id))
                    {
                        continue;
                    }
                    return false;
                }
                if (link.Target is Memo memo)
                {
                    if (deletingMemoIds.Contains(memo.Id))
                    {
                        continue;
                    }
                    return false;
                }
                if (link.Target is Quotation)
                {
                    return false;
                }
            }
            // For hyperlinks only quotation ends matter; no tag or memo case is checked here.
            foreach (var link in quotation.IncomingHyperlinks)
            {
                if (link.Source is Quotation)
                {
                    return false;
                }
            }
            foreach (var link in quotation.OutgoingHyperlinks)
            {
                if (link.Target is Quotation)
                {
                    return false;
                }
            }
            // Network views are scanned last and matched by id; a node whose Entity is null gives
            // a null id and never matches.
            foreach (var networkView in project.NetworkViews)
            {
                if (networkView.Nodes.Any(n => n.Entity?.Id == quotation.Id))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks a folder depth first and appends every Tag and Memo entry to the shared lists,
        /// recursing into subfolders. Entries of any other kind are skipped, and the lists are
        /// appended to, not cleared, so results from several folders add up.
        /// </summary>
        private static void CollectEntitiesFromFolder(Folder folder, List<Tag> tags, List<Memo> memos)
        {
            foreach (var entry in folder.Entries)
            {
                if (entry is Tag t)
                {
                    tags.Add(t);
                }
                else if (entry is Memo m)
                {
                    memos.Add(m);
                }
                else if (entry is Folder subFolder)
                {
                    CollectEntitiesFromFolder(subFolder, tags, memos);
                }
            }
        }

        /// <summary>
        /// Builds the delete work item for a selection whose kind is taken from its first entity,
        /// or returns null for null, empty or unknown input. Each branch creates the matching
        /// delete action over only the entities of that type and picks singular or plural start,
        /// progress and finish messages by the total list count. Example: three tags give
        /// DeleteTagsAction with the plural code messages, and one tag gives the singular ones.
        /// deleteQuotations is used only by the tag and folder branches.
        /// </summary>
        public static ExecuteWorkInfo GetDeleteExecuteWorkInfo(
            ProjectUiSession session, List<Entity> entities, bool deleteQuotations = false)
        {
            if (entities == null || !entities.Any())
            {
                return null;
            }
            var first = entities.First();
            ExecuteWorkInfo fromAction;
            // The branches are tested top to bottom and the first matching type wins, so their
            // order decides which action handles an entity that matches more than one check.
            if (first is TagGroup)
            {
                var action = new DeleteTagGroupsAction(
                    session, entities.OfType<TagGroup>());
                // The count is of the whole list, not of the filtered items; a list of one tag and
                // one memo would pick plural messages while the action deletes only the tag.
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Code_Group.UiString() :
                    UiStrings.Global__Delete_Code_Groups.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Code_Group.UiString() :
                    UiStrings.Global__Deleting_Code_Groups.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Code_Group_Deleted.UiString() :
                    UiStrings.Global__Code_Groups_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is Tag)
            {
                var action = new DeleteTagsAction(
                    session, entities.OfType<Tag>(), deleteQuotations);
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Code.UiString() :
                    UiStrings.Global__Delete_Codes.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Code.UiString() :
                    UiStrings.Global__Deleting_Codes.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Code_Deleted.UiString() :
                    UiStrings.Global__Codes_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is DocumentGroup)
            {
                var action = new DeleteDocumentGroupsAction(
                    session, entities.OfType<DocumentGroup>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Document_Group.UiString() :
                    UiStrings.Global__Delete_Document_Groups.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Document_Group.UiString() :
                    UiStrings.Global__Deleting_Document_Groups.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Document_Group_Deleted.UiString() :
                    UiStrings.Global__Document_Groups_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is Document)
            {
                var action = new DeleteDocumentsAction(
                    session, entities.OfType<Document>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Document.UiString() :
                    UiStrings.Global__Delete_Documents.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Document.UiString() :
                    UiStrings.Global__Deleting_Documents.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Document_Deleted.UiString() :
                    UiStrings.Global__Documents_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is MemoGroup)
            {
                var action = new DeleteMemoGroupsAction(
                    session, entities.OfType<MemoGroup>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Memo_Group.UiString() :
                    UiStrings.Global__Delete_Memo_Groups.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Memo_Group.UiString() :
                    UiStrings.Global__Deleting_Memo_Groups.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Memo_Group_Deleted.UiString() :
                    UiStrings.Global__Memo_Groups_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is Memo)
            {
                var action = new DeleteMemosAction(
                    session, entities.OfType<Memo>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Memo.UiString() :
                    UiStrings.Global__Delete_Memos.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Memo.UiString() :
                    UiStrings.Global__Deleting_Memos.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Memo_Deleted.UiString() :
                    UiStrings.Global__Memos_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is NetworkViewGroup)
            {
                var action = new DeleteNetworkViewGroupsAction(
                    session, entities.OfType<NetworkViewGroup>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Network_Group.UiString() :
                    UiStrings.Global__Delete_Network_Groups.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Network_Group.UiString() :
                    UiStrings.Global__Deleting_Network_Groups.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Network_Group_Deleted.UiString() :
                    UiStrings.EditorVM_CreateLinksCommandParameters__Network_Groups_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is NetworkView)
            {
                var action = new DeleteNetworkViewsAction(
                    session, entities.OfType<NetworkView>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Network.UiString() :
                    UiStrings.Global__Delete_Networks.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Network.UiString() :
                    UiStrings.Global__Deleting_Networks.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Network_Deleted.UiString() :
                    UiStrings.Global__Networks_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is Quotation)
            {
                var action = new DeleteQuotationsAction(
                    session, entities.OfType<Quotation>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Quotation.UiString() :
                    UiStrings.Global__Delete_Quotations.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.Global__Deleting_Quotation.UiString() :
                    UiStrings.Global__Deleting_Quotations.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.Global__Quotation_Deleted.UiString() :
                    UiStrings.Global__Quotations_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is User)
            {
                var action = new DeleteUserAction(
                    session, entities.OfType<User>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_User.UiString() :
                    UiStrings.CommonCommands__Delete_Users.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.CommonCommands__Deleting_User.UiString() :
                    UiStrings.CommonCommands__Deleting_Users.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.CommonCommands__User_Deleted.UiString() :
                    UiStrings.CommonCommands__Users_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is Link)
            {
                var action = new DeleteLinksAction(
                    session, entities.OfType<Link>());
                var startMessage = entities.Count == 1 ?
                    UiStrings.LinkManagerViewModel__Delete_Link.UiString() :
                    UiStrings.LinkManagerViewModel__Delete_Links.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.LinkManagerViewModel__Deleting_Link.UiString() :
                    UiStrings.LinkManagerViewModel__Deleting_Links.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.LinkManagerViewModel__Link_Deleted.UiString() :
                    UiStrings.LinkManagerViewModel__Links_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is RelationType)
            {
                // This action receives an array instead of an enumerable, which materializes the
                // filtered sequence here.
                var action = new DeleteRelationTypeAction(
                    session, entities.OfType<RelationType>().ToArray());
                var startMessage = entities.Count == 1 ?
                    UiStrings.Global__Delete_Relation.UiString() :
                    UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Delete_Relations.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Deleting_Relation.UiString() :
                    UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Deleting_Relations.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Deleted.UiString() :
                    UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Relations_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else if (first is Folder)
            {
                // As with tags, the flag from the earlier prompt is passed so the folder action
                // can delete the orphaned quotations too.
                var action = new DeleteFoldersAction(
                    session, entities.OfType<Folder>(), deleteQuotations);
                var startMessage = entities.Count == 1 ?
                    UiStrings.CommonCommands__Delete_Folder.UiString() :
                    UiStrings.CommonCommands__Delete_Folders.UiString();
                var executeMessage = entities.Count == 1 ?
                    UiStrings.CommonCommands__Deleting_Folder.UiString() :
                    UiStrings.CommonCommands__Deleting_Folders.UiString();
                var endMessage = entities.Count == 1 ?
                    UiStrings.CommonCommands__Folder_Deleted.UiString() :
                    UiStrings.CommonCommands__Folders_Deleted.UiString();
                fromAction = ExecuteWorkInfo.Create(
                    action, startMessage, executeMessage, endMessage);
            }
            else
            {
                return null;
            }
            return fromAction;
        }

        /// <summary>
        /// Tells the user which groups could not be deleted, in one message. A single group uses a
        /// singular text with its name filled in; several use a plural text filled with a
        /// tab-indented list of names, one per line. The text is chosen from the first group's
        /// type, so a mixed list uses that group's wording. The caller makes sure the list is not
        /// empty, since First is called right away.
        /// </summary>
        private static void ReportNotDeletedGroups(List<Group> notDeleted, IUiService service)
        {
            var formatString = string.Empty;
            var first = notDeleted.First();
            if (notDeleted.Count == 1)
            {
                // These checks are independent ifs rather than else-ifs, so if more than one
                // matched, the last match would set the string.
                if (first is TagGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Code_group_〳0〵_cannot_be_deleted_as_it_is.UiString();
                }
                if (first is DocumentGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Document_Group_〳0〵_cannot_be_deleted_as_it_is.UiString();
                }
                if (first is MemoGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Memo_Group_〳0〵_cannot_be_deleted_as_it_is.UiString();
                }
                if (first is NetworkViewGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Network_Group_〳0〵_cannot_be_deleted_as_it_is.UiString();
                }
                var message = string.Format(formatString, notDeleted.First().Name);
                service.Inform(message.UiString(), UiStrings.GroupManager__Group_not_deleted.UiString());
            }
            else
            {
                if (first is TagGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Code_groups_〳0〵_cannot_be_deleted_as_they_are.UiString();
                }
                if (first is DocumentGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Document_Groups_〳0〵_cannot_be_deleted_as_they_are.UiString();
                }
                if (first is MemoGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Memo_Groups_〳0〵_cannot_be_deleted_as_they_are.UiString();
                }
                if (first is NetworkViewGroup)
                {
                    formatString = UiStrings.EntityContextMenu__Network_Groups_〳0〵_cannot_be_deleted_as_they_are.UiString();
                }
                string displayNames;
                // The StringWriter builds the multi-line name list; a leading line is written
                // before the names, each name goes on its own tab-indented line, and the using
                // block disposes the writer once the text is read.
                using (var outputWriter = new StringWriter())
                {
                    outputWriter.WriteLine("".NlsNeutral());
                    foreach (var group in notDeleted)
                    {
                        outputWriter.WriteLine("\t{0}".NlsNeutral(), group.Name);
                    }
                    displayNames = outputWriter.ToString();
                }
                var message = string.Format(formatString, displayNames);
                service.Inform(message.UiString(), UiStrings.GroupManager__Groups_not_deleted.UiString());
            }
        }

        /// <summary>
        /// Renames one entity through a type-specific dialog client. The client is chosen by a
        /// switch on the entity's runtime type, with the first matching arm winning; any other
        /// type, like a null entity, leaves the method without showing a dialog. The rename runs
        /// only if the dialog reports success and the client still says its input is valid.
        /// </summary>
        public static void RenameEntity(ProjectUiSession session, IUiService service, Entity entity)
        {
            if (entity == null)
            {
                return;
            }
            // Group types are listed before Tag, Document, Memo and NetworkView, so they get their
            // own group client whenever an entity matches both kinds of pattern.
            RenameDialogClient client = entity switch
            {
                TagGroup => new RenameTagGroupDialogClient(session, entity as TagGroup),
                DocumentGroup => new RenameDocumentGroupDialogClient(session, entity as DocumentGroup),
                MemoGroup => new RenameMemoGroupDialogClient(session, entity as MemoGroup),
                NetworkViewGroup => new RenameNetworkViewGroupDialogClient(session, entity as NetworkViewGroup),
                Tag => new RenameCodeRenameDialogClient(session, entity as Tag),
                Document => new RenameDocumentRenameDialogClient(session, entity as Document),
                Memo => new RenameMemoRenameDialogClient(session, entity as Memo),
                NetworkView => new RenameNetworkViewRenameDialogClient(session, entity as NetworkView),
                Quotation => new RenameQuotationRenameDialogClient(session, entity as Quotation),
                User => new RenameUserRenameDialogClient(session, entity as User),
                Folder => new RenameFolderDialogClient(session, entity as Folder),
                _ => null
            };
            if (client == null)
            {
                return;
            }
            // The && short-circuits, so IsValid is read only after the dialog returned true.
            if (RenameDialog.Rename(service, client) && client.IsValid)
            {
                client.Execute(service);
            }
        }

        /// <summary>
        /// Codes each quotation in vivo inside one background work unit, creating a coding named
        /// from the quotation's own text. Quotations without a document are skipped, and the work
        /// always reports Success, even if some were skipped. A null or empty list returns before
        /// any work is started.
        /// </summary>
        public static void CodeInVivo(ProjectUiSession session, IUiService service,
            List<Quotation> quotations)
        {
            // The ?. and != true together make both null and empty lists stop here.
            if (quotations?.Any() != true)
            {
                return;
            }

            service.ExecuteWork(
                false,
                UiStrings.Global__Code_in_Vivo.UiString(),
                UiStrings.Global__Code_in_Vivo.UiString(),
                UiStrings.Global__Coding_Complete.UiString(),
                (workUnit) =>
                {
                    foreach (var quotation in quotations)
                    {
                        var medium = quotation.Document;
                        if (medium != null)
                        {
                            // The quotation is passed and the context is null, which makes
                            // GetCreateCodingAction take its quotation branch.
                            GetCreateCodingAction(session, medium, quotation, null).Execute(workUnit);
                        }
                    }
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        /// <summary>
        /// In-vivo coding for raw locations instead of existing quotations: only contexts whose
        /// location can give a textual representation are used, and each becomes a new coding on
        /// its source.
        /// </summary>
        public static void CodeInVivo(ProjectUiSession session, IUiService service,
            List<LocationContext> entities)
        {
            if (entities == null || !entities.Any())
            {
                return;
            }
            // Where is deferred, so this filter is actually evaluated inside the work callback
            // when the loop enumerates it. A context with a null Location is dropped by the ??
            // false.
            var validQuotations = entities.Where(q => q.Location?.CanProvideTextualRepresentation ?? false);
            service.ExecuteWork(
                false,
                UiStrings.Global__Code_in_Vivo.UiString(),
                UiStrings.Global__Code_in_Vivo.UiString(),
                UiStrings.Global__Coding_Complete.UiString(),
                (workUnit) =>
                {
                    foreach (var context in validQuotations)
                    {
                        var source = context.Source;
                        if (source != null)
                        {
                            // The quotation is null here, so GetCreateCodingAction takes the
                            // context branch, which needs this non-null context.
                            GetCreateCodingAction(session, source, null, context).Execute(workUnit);
                        }
                    }
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        /// <summary>
        /// Builds the coding action for one in-vivo code. With no quotation it codes the context's
        /// location on the source's active layer; otherwise it codes the existing quotation. In
        /// both cases a text iterator limited to the relevant location supplies the text from which
        /// the code name is taken.
        /// </summary>
        private static CreateCodingAction GetCreateCodingAction(ProjectUiSession session,
            Source source, Quotation quotation, LocationContext context)
        {
            CreateCodingParameters parameters;
            ITextualContentIterator iterator;
            if (quotation is null)
            {
                // In this branch context must not be null, since its Location is read straight
                // away; the callers in this class pass one whenever the quotation is null.
                iterator = GetTextIterator(session, source.Medium, context.Location);
                parameters = new CreateCodingParameters(source.ActiveLayer(),
                    context.Location, iterator);
            }
            else
            {
                iterator = GetTextIterator(session, source.Medium, quotation.Location);
                parameters = new CreateCodingParameters(quotation, iterator);
            }
            // The names are worked out from the parameters built above, so they must be created
            // before the action itself.
            var names = DetermineInvivoTagNames(session, parameters, source);
            var codingAction = CreateCodingAction.CodingAction(session, parameters, names);
            return codingAction;
        }

        /// <summary>
        /// Asks the textual content iterator service for an iterator over the medium, limited to
        /// the given location, and returns the promise's Result to the caller instead of the
        /// promise.
        /// </summary>
        private static ITextualContentIterator GetTextIterator(ProjectUiSession session, Medium medium, ILocation location)
        {
            var parameters = new TextualContentIteratorService.Parameters
            {
                Medium = medium,
                LimitingLocation = location
            };
            var promise = TextualContentIteratorService.Execute(session, parameters);
            return promise.Result;
        }

        /// <summary>
        /// Derives the single in-vivo code name. A naming rule with global code scope is capped at
        /// the parameters' InVivoCodeNameLength and fed the preliminary text of the coded span; its
        /// conforming name is used. If that gives null or an empty string, the source's name is
        /// used instead, so the list always holds exactly one entry.
        /// </summary>
        private static List<string> DetermineInvivoTagNames(ProjectUiSession session, CreateCodingParameters parameters,
            Source source)
        {
            var namingRule = Model.BusinessModel.Tags.TagNamingRule.WithGlobalCodeScope(session.Project);
            namingRule.MaxLength = parameters.InVivoCodeNameLength;
            namingRule.SetNameSource(parameters.IteratorPromise.GetPreliminaryTextIterator());
            string inVivoName = namingRule.ConformingName;

            if (string.IsNullOrEmpty(inVivoName))
                inVivoName = source.Name;

            return new List<string> { inVivoName };
        }

        /// <summary>
        /// Applies the session's last used tags to all given quotations in one work unit. Nothing
        /// runs for a null or empty list, or when CreateQuickCodingAction returns null or an action
        /// that is not valid.
        /// </summary>
        public static void QuickCoding(ProjectUiSession session, IUiService service,
            List<Quotation> quotations)
        {
            if (quotations == null || !quotations.Any())
            {
                return;
            }
            var action = CreateQuickCodingAction(session, quotations);
            // The == true comparison treats a null action the same as an invalid one.
            if (action?.IsValid() == true)
            {
                service.ExecuteWork(
                    false,
                    UiStrings.Global__Quick_Coding.UiString(),
                    UiStrings.Global__Quick_Coding.UiString(),
                    UiStrings.Global__Coding_Complete.UiString(),
                    (workUnit) =>
                    {
                        action.Execute(workUnit);
                        return WorkUnit.WorkOutcome.Success;
                    });
            }
        }

        /// <summary>
        /// Creates a coding action that assigns the session's LastUsedTags to the quotations, or
        /// returns null if there are no quotations or no last used tags. The null text iterator is
        /// enough here because the tag names come from LastUsedTags, not from quotation text.
        /// </summary>
        public static CreateCodingAction CreateQuickCodingAction(ProjectUiSession session,
            List<Quotation> quotations)
        {
            if (quotations != null && quotations.Any()
                && session.LastUsedTags?.Any() == true)
            {
                var parameters = new CreateCodingParameters(quotations,
                    Model.BusinessModel.Quotations.TextIteratorPromise.NullIterator);
                return CreateCodingAction.CodingAction(session, parameters, session.LastUsedTags.ToList());
            }
            return null;
        }

        /// <summary>
        /// Keeps the tag groups that contain at least one tag with text quotations, or searchable
        /// ones when isAISummary is true, which also admits survey locations. Group order is kept;
        /// a null list gives null and an empty list gives an empty list.
        /// </summary>
        public static List<TagGroup> DetermineTagGroupsWithTextQuotations(
            List<TagGroup> entities, bool isAISummary = false)
        {
            if (entities == null)
            {
                return null;
            }

            return entities.Where(group =>
                group.AllEntities.Any(t =>
                    t is Tag tag && (isAISummary ? HasSearchableQuotations(tag) : HasTextQuotations(tag)))
            ).ToList();
        }

        /// <summary>
        /// Same filter for single tags; null entries in the list are dropped instead of causing an
        /// exception, and a null list gives null.
        /// </summary>
        public static List<Tag> DetermineTagsWithTextQuotations(
            List<Tag> entities, bool isAISummary = false)
        {
            if (entities == null)
            {
                return null;
            }

            return entities.Where(tag =>
                tag != null && (isAISummary ? HasSearchableQuotations(tag) : HasTextQuotations(tag))).ToList();
        }

        /// <summary>
        /// True when any of the tag's query elements is a searchable quotation; a null tag yields
        /// false.
        /// </summary>
        public static bool HasSearchableQuotations(Tag tag)
        {
            if (tag == null)
            {
                return false;
            }
            return tag.AllQueryElements.Any(IsSearchableQuotation);
        }
        /// <summary>
        /// True when any of the tag's query elements is a text quotation; a null tag yields false.
        /// </summary>
        public static bool HasTextQuotations(Tag tag)
        {
            if (tag == null)
            {
                return false;
            }
            return tag.AllQueryElements.Any(IsTextQuotation);
        }
        /// <summary>
        /// Text quotations are those located in plain text or PDF text. The first check catches
        /// both a null quotation and a location equal to default(Location), so the switch below
        /// never reads from a null quotation.
        /// </summary>
        public static bool IsTextQuotation(Quotation quotation)
        {
            if (quotation?.Location == default(Location))
            {
                return false;
            }
            switch (quotation.Location)
            {
                case TextLocation:
                case PDFTextLocation:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Widens IsTextQuotation by also accepting survey locations; other location types, and
        /// null input, yield false.
        /// </summary>
        public static bool IsSearchableQuotation(Quotation quotation)
        {
            if (quotation?.Location == default(Location))
            {
                return false;
            }
            switch (quotation.Location)
            {
                case TextLocation:
                case PDFTextLocation:
                case SurveyLocation:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Keeps the document groups in which at least one available document is text or PDF,
        /// limited to filteredDocuments when that is given. Unlike DetermineTextDocuments, it
        /// returns an empty list rather than null for null or empty input, and the Contains check
        /// stops a group listed twice from being added twice.
        /// </summary>
        public static List<DocumentGroup> DetermineTextDocumentGroups(
            List<DocumentGroup> entities, IEnumerable<Document> filteredDocuments = null)
        {
            var types = new List<DocumentGroup>();

            if (entities != null && entities.Any())
            {
                foreach (var group in entities.OfType<DocumentGroup>())
                {
                    // PDFs are always allowed here, so a group holding only PDF documents still
                    // counts.
                    var containsTextDocuments = AvailableDocuments(group, filteredDocuments, true)
                        .Any(d => IsTextDocument(d, true));

                    if (containsTextDocuments)
                    {
                        if (!types.Contains(group))
                            types.Add(group);
                    }
                }
            }

            return types;
        }

        /// <summary>
        /// Gathers the distinct text documents across all given groups, keeping first-seen order.
        /// When includesPDF is false, AvailableDocuments has already dropped non-text documents, so
        /// the later IsTextDocument call with true makes no further difference; when it is true,
        /// PDFs stay in.
        /// </summary>
        public static IEnumerable<Document> DetermineTextDocumentsInGroups(
            List<DocumentGroup> entities, IEnumerable<Document> filteredDocuments = null, bool includesPDF = true)
        {
            var allTextDocuments = new List<Document>();

            if (entities != null && entities.Any())
            {
                foreach (var group in entities.OfType<DocumentGroup>())
                {
                    var textDocuments = AvailableDocuments(group, filteredDocuments, includesPDF)
                        .Where(doc => IsTextDocument(doc, true));

                    foreach (var doc in textDocuments)
                    {
                        // Contains on a List is a linear scan, so duplicates across groups are
                        // removed at a cost that grows with the number of documents collected.
                        if (!allTextDocuments.Contains(doc))
                            allTextDocuments.Add(doc);
                    }
                }
            }

            return allTextDocuments;
        }


        /// <summary>
        /// Filters documents to text ones, plus PDFs when includesPDF is true, then keeps only
        /// those also in filteredDocuments if that is given. Null or empty input returns null
        /// instead of an empty list.
        /// </summary>
        public static List<Document> DetermineTextDocuments(
            List<Document> entities, IEnumerable<Document> filteredDocuments = null, bool includesPDF = true)
        {
            if (entities == null || !entities.Any())
                return null;

            var textDocuments = entities.Where(m => IsTextDocument(m, includesPDF));
            if (filteredDocuments != null)
            {
                // Intersect also removes duplicates and keeps the order of the first sequence.
                textDocuments = textDocuments.Intersect(filteredDocuments);
            }

            return textDocuments.ToList();
        }

        /// <summary>
        /// Like DetermineTextDocuments but also admits survey documents; null or empty input
        /// returns null.
        /// </summary>
        public static List<Document> DetermineSearchableDocuments(
            List<Document> entities, IEnumerable<Document> filteredDocuments = null, bool includesPDF = true)
        {
            if (entities == null || !entities.Any())
                return null;

            var textDocuments = entities.Where(m => IsSearchableDocument(m, includesPDF));
            if (filteredDocuments != null)
            {
                textDocuments = textDocuments.Intersect(filteredDocuments);
            }

            return textDocuments.ToList();
        }

        /// <summary>
        /// Keeps the document groups that have at least one searchable document among their
        /// available documents, with PDFs always allowed; always returns a list, empty for null or
        /// empty input.
        /// </summary>
        public static List<DocumentGroup> DetermineSearchableDocumentGroups(
            List<DocumentGroup> entities, IEnumerable<Document> filteredDocuments = null)
        {
            var types = new List<DocumentGroup>();

            if (entities != null && entities.Any())
            {
                foreach (var group in entities.OfType<DocumentGroup>())
                {
                    var containsTextDocuments = AvailableDocuments(group, filteredDocuments, true)
                        .Any(d => IsSearchableDocument(d, true));
                    
                    if (containsTextDocuments)
                    {
                        if (!types.Contains(group))
                            types.Add(group);
                    }
                }
            }

            return types;
        }
        
        /// <summary>
        /// Gathers the distinct searchable documents across groups. AvailableDocuments is always
        /// asked to include PDFs here, so includesPDF has its effect only through
        /// IsSearchableDocument. Example: with includesPDF false, a PDF that is not flagged as text
        /// or survey is dropped by that check.
        /// </summary>
        public static IEnumerable<Document> DetermineSearchableDocumentsInGroups(
            List<DocumentGroup> entities, IEnumerable<Document> filteredDocuments = null, bool includesPDF = true)
        {
            var allTextDocuments = new List<Document>();
            if (entities != null && entities.Any())
            {
                foreach (var group in entities.OfType<DocumentGroup>())
                {
                    var textDocuments = AvailableDocuments(group, filteredDocuments, true)
                        .Where(doc => IsSearchableDocument(doc, includesPDF));

                    foreach (var doc in textDocuments)
                    {
                        if (!allTextDocuments.Contains(doc))
                            allTextDocuments.Add(doc);
                    }
                }    
            }

            // An empty list is returned for null or empty input, never null.
            return allTextDocuments; }
        
        /// <summary>
        /// Returns the documents of a group through its IQueryContext&lt;Document&gt; view,
        /// intersected with filteredDocuments when given and reduced to documents flagged as text
        /// when includesPDF is false. A group that is not a query context yields an empty list, so
        /// callers can always enumerate the result.
        /// </summary>
        private static IEnumerable<Document> AvailableDocuments(
            DocumentGroup group, IEnumerable<Document> filteredDocuments, bool includesPDF)
        {
            var queryContext = @group as IQueryContext<Document>;
            if (queryContext == null)
            {
                return new List<Document>();
            }

            IEnumerable<Document> docs = queryContext.AllQueryElements;

            if (filteredDocuments != null)
            {
                docs = docs.Intersect(filteredDocuments);
            }

            if (!includesPDF)
            {
                return docs.Where(d => d.IsTextDocument);
            }

            return docs;
        }

        /// <summary>
        /// A document counts as text if it is flagged as text, or if PDFs are allowed and it is
        /// flagged as PDF. It does not check for null, so callers must pass a document.
        /// </summary>
        private static bool IsTextDocument(Document document, bool includesPDF)
        {
            return document.IsTextDocument || (includesPDF && document.IsPDFDocument);
        }

        /// <summary>
        /// Searchable means text, PDF when allowed, or survey; unlike IsTextDocument this public
        /// check returns false for a null document.
        /// </summary>
        public static bool IsSearchableDocument(Document document, bool includesPDF = true)
        {
            return document != null && (IsTextDocument(document, includesPDF) || document.IsSurveyDocument);
        }
    }
}
