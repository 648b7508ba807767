/*
 * Renames one entity in an open project on behalf of an MCP caller and reports the name before and
 * after. A "project" type is handed straight to RenameProjectCore. Every other type first needs an
 * open session, found by matching ProjectId against a library Guid, and an entityId that parses as
 * a Guid. The entity is then looked up in the project collection that matches its type. A
 * type-specific rename action is validated and executed inside ExecuteMcpWrite. Success is
 * reported only if that action's callback set the shared renamed flag; the response then carries
 * the entity's current name and a URL built from the entity and session.
 */
using IAtlasMCPContext = RENVETIX.ElsaTia.Mcp.IAtlasMCPContext;
using System.Text.Json;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using DocumentGroups = RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using CodeGroups = RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using MemoGroups = RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using NetworkViewGroups = RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using Link = RENVETIX.ElsaTia.Model.CoreModel.Link;
using NetworkView = RENVETIX.ElsaTia.Model.CoreModel.NetworkView;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Mcp
{
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        /// <summary>
        /// Returns a failing response, built by CreateFailingRenameEntityResponse, at the first
        /// check that fails. So a null or unsupported entityType is only reported as
        /// invalid_entity_type after ProjectId matches an open session and entityId parses as a
        /// Guid. Before that point the earlier checks report rename_entity_failed.
        /// </summary>
        public RenameEntityResponse RenameEntity(string entityType, string ProjectId, string newName, string entityId)
        {

            // Lower-casing makes "Project" and "PROJECT" match too. A null entityType becomes the
            // empty string, which matches no case. Project renames are handled here before the
            // session lookup, so they never need an open session or a Guid entityId.
            switch ((entityType ?? string.Empty).ToLower())
            {
                case "project":
                    return RenameProjectCore(ProjectId, newName);
            }

            // For non-project entities ProjectId is treated as a library Guid string of a project
            // already open in the UI. Without an open session nothing can be renamed, because
            // every rename action below is built from this session.
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
            {
                return CreateFailingRenameEntityResponse("rename_entity_failed", "The specified project is not known.");
            }
            // Guid.TryParse rejects a null, empty or malformed entityId. That case is reported as
            // rename_entity_failed rather than entity_not_found, because no lookup is attempted.
            if (!Guid.TryParse(entityId, out Guid entityGuid))
            {
                return CreateFailingRenameEntityResponse("rename_entity_failed", "The specified entity could not be found.");
            }

            Project project = session.Project;
            // entity, renamed and oldName are filled inside the switch below and read after it.
            // renamed is also set from inside the write callbacks, which capture it.
            Entity? entity = null;
            bool renamed = false;
            string oldName = string.Empty;

            // The type string is normalised again in the same way as above, so the two switches
            // agree on the key. In this switch "code" maps to Tag entities, "network" to
            // NetworkView, and the "-group" keys to their matching group collections.
            switch ((entityType ?? string.Empty).ToLower())
            {
                case "document":
                    Document? doc;
                    // FirstOrDefault takes the first document with this Id. A Guid that belongs to
                    // an entity of another type is not found here and is reported as
                    // entity_not_found.
                    doc = project.Documents.FirstOrDefault(d => d.Id == entityGuid);
                    if (doc is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = doc;
                    // The old name is captured before the write runs, since the entity object is
                    // renamed in place. A null name is reported as the empty string.
                    oldName = doc.Name ?? string.Empty;
                    // The callback returns a WorkOutcome to ExecuteMcpWrite. renamed becomes true
                    // only if the callback gets past IsValid and Execute returns. If the callback
                    // ends with Error or does not run, the flag stays false and the method reports
                    // rename_entity_failed below.
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        // The action is given the requested name and validated against the work
                        // unit before it runs. Execute is only called on an action that IsValid
                        // accepted. The same construct, validate, execute pattern repeats in each
                        // case below.
                        RenameDocumentAction action = new RenameDocumentAction(session, doc);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "code":
                    Tag? tag;
                    // Codes are held as Tag objects in project.Tags, so the rename goes through
                    // RenameTagAction.
                    tag = project.Tags.FirstOrDefault(t => t.Id == entityGuid);
                    if (tag is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = tag;
                    oldName = tag.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        RenameTagAction action = new RenameTagAction(session, tag);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "memo":
                    Memo? memo;
                    // Memos are looked up by Id in project.Memos and renamed with RenameMemoAction
                    // inside the same kind of write.
                    memo = project.Memos.FirstOrDefault(m => m.Id == entityGuid);
                    if (memo is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = memo;
                    oldName = memo.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        RenameMemoAction action = new RenameMemoAction(session, memo);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "quotation":
                    Quotation? quotation;
                    // Quotations are not read from one project collection. They come from
                    // GetAllProjectQuotations, and the first one with a matching Id is used.
                    quotation = GetAllProjectQuotations(project).FirstOrDefault(q => q.Id == entityGuid);
                    if (quotation is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = quotation;
                    oldName = quotation.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        RenameQuotationAction action = new RenameQuotationAction(session, quotation);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "network":
                    NetworkView? nv;
                    // Network views are looked up in project.NetworkViews, so the "network" key
                    // renames a view and not a group of views.
                    nv = project.NetworkViews.FirstOrDefault(n => n.Id == entityGuid);
                    if (nv is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = nv;
                    oldName = nv.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        RenameNetworkViewAction action = new RenameNetworkViewAction(session, nv);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "folder":
                    // Folders are resolved through FindFolderById instead of a LINQ search over a
                    // single collection.
                    Folder? folder = FindFolderById(project, entityGuid);
                    if (folder is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = folder;
                    oldName = folder.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        RenameFolderAction action = new RenameFolderAction(session, folder);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "document-group":
                    // The fully qualified group types are used for the variables. The actions come
                    // from the DocumentGroups, CodeGroups, MemoGroups and NetworkViewGroups
                    // aliases declared at the top.
                    RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup? group;
                    group = project.DocumentGroups.FirstOrDefault(g => g.Id == entityGuid);
                    if (group is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = group;
                    oldName = group.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        DocumentGroups.RenameDocumentGroupAction action = new DocumentGroups.RenameDocumentGroupAction(session, group);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "code-group":
                    RENVETIX.ElsaTia.Model.CoreModel.Groups.TagGroup? codeGroup;
                    // Code groups are held in project.TagGroups and renamed with the tag-group
                    // action from the CodeGroups namespace.
                    codeGroup = project.TagGroups.FirstOrDefault(g => g.Id == entityGuid);
                    if (codeGroup is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = codeGroup;
                    oldName = codeGroup.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        CodeGroups.RenameTagGroupAction action = new CodeGroups.RenameTagGroupAction(session, codeGroup);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "memo-group":
                    RENVETIX.ElsaTia.Model.CoreModel.Groups.MemoGroup? memoGroup;
                    // Memo groups are looked up in project.MemoGroups. An unknown Id is again
                    // reported as entity_not_found before any write is started.
                    memoGroup = project.MemoGroups.FirstOrDefault(g => g.Id == entityGuid);
                    if (memoGroup is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = memoGroup;
                    oldName = memoGroup.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        MemoGroups.RenameMemoGroupAction action = new MemoGroups.RenameMemoGroupAction(session, memoGroup);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "network-group":
                    RENVETIX.ElsaTia.Model.CoreModel.Groups.NetworkViewGroup? networkGroup;
                    // Network groups are looked up in project.NetworkViewGroups and renamed
                    // through the NetworkViewGroups alias.
                    networkGroup = project.NetworkViewGroups.FirstOrDefault(g => g.Id == entityGuid);
                    if (networkGroup is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = networkGroup;
                    oldName = networkGroup.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        NetworkViewGroups.RenameNetworkViewGroupAction action = new NetworkViewGroups.RenameNetworkViewGroupAction(session, networkGroup);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                case "link":
                    Link? link;
                    // Links are matched by Id in project.Links and renamed with RenameLinkAction
                    // in the same write pattern.
                    link = project.Links.FirstOrDefault(l => l.Id == entityGuid);
                    if (link is null)
                    {
                        return CreateFailingRenameEntityResponse("entity_not_found", "The specified entity could not be found.");
                    }
                    entity = link;
                    oldName = link.Name ?? string.Empty;
                    ExecuteMcpWrite(session, "rename_entity", UiStrings.Global__Rename_Entity〳Ellipsis〵.UiString(), wu =>
                    {
                        RenameLinkAction action = new RenameLinkAction(session, link);
                        action.Name = newName;
                        if (!action.IsValid(wu))
                        {
                            return WorkUnit.WorkOutcome.Error;
                        }
                        action.Execute(wu);
                        renamed = true;
                        return WorkUnit.WorkOutcome.Success;
                    });
                    break;
                // This is reached for the empty string produced from a null entityType and for any
                // other type string not listed. The message quotes entityType as the caller sent
                // it.
                default:
                    return CreateFailingRenameEntityResponse("invalid_entity_type", $"The entity type '{entityType}' is not supported.");
            }

            // The flag is read after ExecuteMcpWrite has returned. A rename rejected by IsValid
            // ends here and not with an exception.
            if (!renamed)
            {
                return CreateFailingRenameEntityResponse("rename_entity_failed", "The entity could not be renamed.");
            }

            // Every case that reaches this point assigned entity before its break, so entity is
            // not null here. ProjectInstanceId, EntityId and EntityType echo the caller's input
            // strings with their original casing. NewName is read back from the entity rather than
            // copied from newName, so it reports the name the entity holds after the action ran.
            return new RenameEntityResponse
            {
                Status = "success",
                ProjectInstanceId = ProjectId,
                EntityId = entityId,
                EntityType = entityType,
                OldName = oldName,
                NewName = entity.Name ?? string.Empty,
                URL = CreateUrl(entity, session)
            };
        }
    }
}
