/*
 * Serves MCP requests that change or probe projects: renaming a closed library project, deleting
 * one entity of a named type, setting or clearing an entity's comment, checking whether a
 * document, memo or code exists, and linking a memo to another entity. Each public method hands
 * its work to RunOnUiThread with the caller's token, then finds the open session by library id and
 * the item by Guid. Writes to an open project go through ExecuteMcpWrite, whose callback builds,
 * validates and executes a business action, while a captured local carries the result back out.
 * Detected problems return failing responses with a code and message.
 */
using Microsoft.ApplicationInsights.DataContracts;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.UI;
using System.Security.Cryptography;
using RENVETIX.ElsaTia.Common;
using System.Windows;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;

namespace RENVETIX.ElsaTia.Mcp
{
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        /// <summary>
        /// Links a memo to a document, code (Tag), quotation or another memo in one MCP write on
        /// the given session. A null argument or any other entity kind returns false without
        /// opening a write. The result is true only when the action passes validation and its
        /// Execute reports success, which is also the only case that commits.
        /// </summary>
        private bool CreateLinkBetweenMemoAndEntity(ProjectUiSession session, Memo? memo, Entity? entity)
        {
            if (memo is null || entity is null || entity is not (Document or Tag or Quotation or Memo))
            {
                return false;
            }

            // Stays false when the callback cancels on validation, so the caller gets false rather
            // than a partial result.
            var linkCreated = false;

            ExecuteMcpWrite(session, "link_memo", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Link_Memo_Ellipsis_.UiString(), wu =>
            {
                var action = new AddMemoLinkAction(session, memo, entity, false);

                // Any validation result at all, not only an error, cancels the unit before Execute
                // runs.
                if (action.GetValidationResults().Any())
                {
                    return WorkUnit.WorkOutcome.Cancel;
                }

                linkCreated = action.Execute(wu);

                return linkCreated ? WorkUnit.WorkOutcome.Commit : WorkUnit.WorkOutcome.Cancel;
            });

            return linkCreated;
        }

        /// <summary>
        /// Only entityId and newName are handed on: entityId is looked up as a project's library
        /// id, so this call renames a whole library project rather than an item inside one.
        /// </summary>
        public Task<RenameEntityResponse> RenameEntityAsync(
            string ProjectId,
            string entityId,
            string entityType,
            string newName,
            CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => RenameProjectCore(entityId, newName), cancellationToken);
        }

        /// <summary>
        /// Checks run in a fixed order, each with its own code: unknown id, project open in a
        /// session, blank name, password set, rules failed, execute failed. Works on the shared
        /// _session's library rather than a project session, because the project has to be closed.
        /// </summary>
        private RenameEntityResponse RenameProjectCore(
            string projectInstanceId,
            string newName)
        {
            var session = _session;
            var projectInfo = FindProjectByGuid(session.LocalLibrary, projectInstanceId);

            if (projectInfo is null)
            {
                return CreateFailingRenameEntityResponse(
                    "entity_not_found",
                    "The specified entity could not be found.");
            }

            // Renaming is refused while the project has an open session; the caller must close it
            // first.
            if (FindOpenProjectSessionByLibraryGuid(projectInstanceId) is not null)
            {
                return CreateFailingRenameEntityResponse(
                    "project_open",
                    "The project is currently open. Close the project before renaming it.");
            }

            // Blank or whitespace-only names fail here, before any action is built.
            if (string.IsNullOrWhiteSpace(newName))
            {
                return CreateFailingRenameEntityResponse(
                    "invalid_name",
                    "The project must have a name.");
            }

            // Read before Execute so the response can report the name as it was; a null name
            // becomes empty.
            var oldName = projectInfo.Name ?? string.Empty;

            // The using declaration disposes the action when the method returns, on the password
            // and rule failures as well as on success.
            using var action = new RenameProjectAction(session, projectInfo, newName);

            var projectPasswordInfo = action.GetProjectPasswordInfo();

            // No password info, or an empty password, lets the rename go on; any non-empty
            // password stops it, as this call has no way to supply one.
            if (projectPasswordInfo is not null && !projectPasswordInfo.IsPasswordEmpty)
            {
                return CreateFailingRenameEntityResponse(
                    "password_required",
                    "This project is password-protected and cannot be renamed over MCP.");
            }

            // Any failed rule check is reported as name_conflict with the requested name in the
            // message, whatever rule failed.
            if (!action.CheckRules())
            {
                return CreateFailingRenameEntityResponse(
                    "name_conflict",
                    "A project named '" + newName + "' already exists.");
            }

            // Runs in a transactionless work unit instead of through ExecuteMcpWrite; false means
            // nothing changed and is reported as a failure.
            var changed = action.Execute(WorkUnit.CreateTransactionless());

            if (!changed)
            {
                return CreateFailingRenameEntityResponse(
                    "rename_entity_failed",
                    "The project could not be renamed.");
            }

            // Both ids come from projectInfo, not the request. NewName prefers the name now stored
            // on the project and falls back to the trimmed request only if that is null; for
            // example a request of "  Study A " yields "Study A" when the stored name is null.
            return new RenameEntityResponse
            {
                Status = "success",
                ProjectInstanceId = projectInfo.ProjectUuid.ToString(),
                EntityId = projectInfo.LibraryUuid.ToString(),
                EntityType = "project",
                OldName = oldName,
                NewName = projectInfo.Name ?? newName.Trim(),
                URL = ProjectUrlOrEmpty(projectInfo.ProjectUuid, projectInfo.LibraryUuid)
            };
        }

        #region Delete Entity

        /// <summary>
        /// Resolves the open project by library id, parses entityId as a Guid, then picks the
        /// collection and delete action by entityType. Each supported type follows one pattern:
        /// look the item up, record its name, then run the matching delete action in an MCP write
        /// through DeleteEntityResult. A found item whose deletion does not go through yields
        /// delete_entity_failed; a success is logged and echoes the request.
        /// </summary>
        public Task<DeleteEntityResponse> DeleteEntityAsync(
            string ProjectId,
            string entityId,
            string entityType,
            CancellationToken cancellationToken = default)
        {
            return RunOnUiThread(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(ProjectId);

                if (session?.Project is null)
                {
                    return CreateFailingDeleteEntityResponse(
                        "delete_entity_failed",
                        "The specified project is not known.");
                }

                if (!Guid.TryParse(entityId, out var entityGuid))
                {
                    return CreateFailingDeleteEntityResponse(
                        "delete_entity_failed",
                        "The specified entity could not be found.");
                }

                var project = session.Project;
                // Lower-casing makes the match case-insensitive, so "Document" and "DOCUMENT" both
                // select the document case; a null type becomes empty and falls to the default
                // branch.
                var normalizedType = (entityType ?? string.Empty).ToLower();
                // Set only through the ref argument inside a write callback; if no Execute
                // succeeds it stays false and the request fails below.
                var deleted = false;
                // Filled before the delete runs, because the name is read off the object that is
                // about to be removed.
                var deletedName = string.Empty;

                switch (normalizedType)
                {
                    case "document":
                        {
                            var doc = project.Documents.FirstOrDefault(d => d.Id == entityGuid);
                            if (doc is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified document could not be found.");
                            }
                            deletedName = doc.Name ?? string.Empty;
                            // The action gets a one-element collection; DeleteEntityResult
                            // validates, executes and maps the result to commit or rollback.
                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteDocumentsAction(session, [doc]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    // The external name "code" maps to the project's Tags collection, just as
                    // "code-group" maps to TagGroups below.
                    case "code":
                        {
                            var tag = project.Tags.FirstOrDefault(t => t.Id == entityGuid);
                            if (tag is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified code could not be found.");
                            }
                            deletedName = tag.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteTagsAction(session, [tag]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "memo":
                        {
                            var memo = project.Memos.FirstOrDefault(m => m.Id == entityGuid);
                            if (memo is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified memo could not be found.");
                            }
                            deletedName = memo.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteMemosAction(session, [memo]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "quotation":
                        {
                            // Quotations are searched through GetAllProjectQuotations rather than
                            // a single project collection, and their DisplayName serves as the
                            // name.
                            var quotation = GetAllProjectQuotations(project)
                                .FirstOrDefault(q => q.Id == entityGuid);

                            if (quotation is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified quotation could not be found.");
                            }
                            deletedName = quotation.DisplayName ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteQuotationsAction(session, [quotation]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "network":
                        {
                            var nv = project.NetworkViews.FirstOrDefault(n => n.Id == entityGuid);

                            if (nv is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified network view could not be found.");
                            }
                            deletedName = nv.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteNetworkViewsAction(session, [nv]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "folder":
                        {
                            // Folders are found with FindFolderById instead of a search over one
                            // flat collection.
                            var folder = FindFolderById(project, entityGuid);
                            if (folder is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified folder could not be found.");
                            }
                            deletedName = folder.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteFoldersAction(session, [folder]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "document-group":
                        {
                            var group = project.DocumentGroups.FirstOrDefault(g => g.Id == entityGuid);

                            if (group is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified document group could not be found.");
                            }
                            deletedName = group.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteDocumentGroupsAction(session, [group]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "code-group":
                        {
                            var group = project.TagGroups.FirstOrDefault(g => g.Id == entityGuid);

                            if (group is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified code group could not be found.");
                            }
                            deletedName = group.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteTagGroupsAction(session, [group]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "memo-group":
                        {
                            var group = project.MemoGroups.FirstOrDefault(g => g.Id == entityGuid);

                            if (group is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified memo group could not be found.");
                            }
                            deletedName = group.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteMemoGroupsAction(session, [group]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "network-group":
                        {
                            var group = project.NetworkViewGroups.FirstOrDefault(g => g.Id == entityGuid);
                            if (group is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified network view group could not be found.");
                            }
                            deletedName = group.Name ?? string.Empty;

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteNetworkViewGroupsAction(session, [group]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    case "link":
                        {
                            // No name is read for a link, so deletedName stays empty and both the
                            // log and the response report an empty name.
                            var link = project.Links.FirstOrDefault(l => l.Id == entityGuid);
                            if (link is null)
                            {
                                return CreateFailingDeleteEntityResponse("entity_not_found", "The specified link could not be found.");
                            }

                            ExecuteMcpWrite(session, "delete_entity", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Delete_Entity〳Ellipsis〵.UiString(), wu =>
                            {
                                var action = new DeleteLinksAction(session, [link]);
                                return DeleteEntityResult(action, wu, ref deleted);
                            });
                            break;
                        }
                    default:
                        // The message echoes entityType as given, not the lower-cased form; a null
                        // type shows as empty text.
                        return CreateFailingDeleteEntityResponse("invalid_entity_type", "The entity type '" + entityType + "' is not supported.");
                }

                // Reached only for a known type whose item was found; false here means validation
                // failed or Execute returned false.
                if (!deleted)
                {
                    return CreateFailingDeleteEntityResponse(
                        "delete_entity_failed",
                        "The entity could not be deleted.");
                }

                // Logged only after a successful delete, with the raw entityType and the Guid in
                // its standard string form.
                LogMcpDeletion("delete_entity", entityType, entityGuid.ToString(), deletedName, session);

                // The request's ProjectId, entityId and entityType are echoed as given, so their
                // casing and format match the input, not the normalized values.
                return new DeleteEntityResponse
                {
                    Status = "success",
                    ProjectInstanceId = ProjectId,
                    EntityId = entityId,
                    EntityType = entityType,
                    Name = deletedName
                };
            }, cancellationToken);
        }

        /// <summary>
        /// Runs a delete action inside an MCP write: an action that is not valid rolls the unit
        /// back; otherwise <paramref name="deleted"/> takes the action's result, and the unit
        /// commits only when something was deleted.
        /// </summary>
        private static WorkUnit.WorkOutcome DeleteEntityResult(ProjectBusinessAction<bool, NoExecuteParameters> action, AsyncWorkUnit wu, ref bool deleted)
        {
            // An invalid action rolls back here, whereas the link and comment writes in this file
            // cancel on failed validation.
            if (!action.IsValid(wu))
                return WorkUnit.WorkOutcome.Rollback;

            // Writes the result back to the caller's local through ref, which is how
            // DeleteEntityAsync learns the outcome after the write returns.
            deleted = action.Execute(wu);
            return deleted ? WorkUnit.WorkOutcome.Commit : WorkUnit.WorkOutcome.Rollback;
        }
        #endregion
        #region Set Comment

        /// <summary>
        /// Sets, replaces or clears the comment on one entity of an open project, including the
        /// project itself when entityType is "project"; type names and collections match those of
        /// DeleteEntityAsync.
        /// </summary>
        public Task<SetCommentResponse> SetCommentAsync(
            string ProjectId,
            string entityId,
            string entityType,
            string comment,
            bool overwrite,
            CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(ProjectId);

                if (session?.Project is null)
                {
                    return CreateFailingSetCommentResponse(
                        "set_comment_failed",
                        "The specified project is not known.");
                }

                if (!Guid.TryParse(entityId, out var entityGuid))
                {
                    return CreateFailingSetCommentResponse(
                        "set_comment_failed",
                        "The specified entity could not be found.");
                }

                var project = session.Project;
                var normalized = (entityType ?? string.Empty).ToLower();

                // An unknown type and an id that matches nothing both produce null here; the check
                // below tells them apart.
                Entity? entity = normalized switch
                {
                    "project" => project,
                    "document" => project.Documents.FirstOrDefault(d => d.Id == entityGuid),
                    "code" => project.Tags.FirstOrDefault(t => t.Id == entityGuid),
                    "memo" => project.Memos.FirstOrDefault(m => m.Id == entityGuid),
                    "quotation" => GetAllProjectQuotations(project).FirstOrDefault(q => q.Id == entityGuid),
                    "network" => project.NetworkViews.FirstOrDefault(n => n.Id == entityGuid),
                    "folder" => FindFolderById(project, entityGuid),
                    "document-group" => project.DocumentGroups.FirstOrDefault(g => g.Id == entityGuid),
                    "code-group" => project.TagGroups.FirstOrDefault(g => g.Id == entityGuid),
                    "memo-group" => project.MemoGroups.FirstOrDefault(g => g.Id == entityGuid),
                    "network-group" => project.NetworkViewGroups.FirstOrDefault(g => g.Id == entityGuid),
                    "link" => project.Links.FirstOrDefault(l => l.Id == entityGuid),
                    _ => null
                };

                if (entity is null)
                {
                    // The type list is repeated to pick both code and message: "tag" gives
                    // invalid_entity_type, while "Memo" with an unknown Guid normalizes to a
                    // listed type and gives entity_not_found. A type added to the switch above
                    // must be added to both lists too.
                    return CreateFailingSetCommentResponse(
                        normalized is not ("project" or "document" or "code" or "memo" or "quotation"
                                          or "network" or "folder" or "document-group" or "code-group"
                                          or "memo-group" or "network-group" or "link")
                            ? "invalid_entity_type" : "entity_not_found",
                        normalized is not ("project" or "document" or "code" or "memo" or "quotation"
                                          or "network" or "folder" or "document-group" or "code-group"
                                          or "memo-group" or "network-group" or "link")
                            ? "The entity type '" + entityType + "' is not supported."
                            : "The specified entity could not be found.");
                }

                // The current text is read before any write to decide whether overwrite is needed.
                var existingComment = GetEntityComment(entity, session, _log);

                // A whitespace-only existing comment counts as none, so it is replaced even when
                // overwrite is false. The refusal carries the existing text so the caller can
                // decide whether to retry with overwrite.
                if (!string.IsNullOrWhiteSpace(existingComment) && !overwrite)
                {
                    return CreateFailingSetCommentResponse(
                        "comment_exists",
                        "The entity already has a comment. Existing comment: \"" + existingComment + "\"");
                }

                var applied = false;
                // Only null or empty text clears; whitespace-only text is not clearing and is
                // stored as a comment.
                var clearing = string.IsNullOrEmpty(comment);

                ExecuteMcpWrite(session, "set_comment", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Set_Comment〳Ellipsis〵.UiString(), wu =>
                {
                    // The branch is chosen by entity.HasComments, not by the text read above, so
                    // an entity whose existing comment is blank still goes through
                    // ModifyCommentAction.
                    IBusinessAction action;
                    if (clearing)
                    {
                        // Clearing an entity that has no comment counts as success: the unit
                        // commits with no action and applied becomes true.
                        if (!entity.HasComments)
                        {
                            applied = true;
                            return WorkUnit.WorkOutcome.Commit;
                        }
                        action = new DeleteCommentAction(session, entity);
                    }
                    else if (entity.HasComments)
                    {
                        action = new ModifyCommentAction(session, entity, new PlainTextContents(comment));
                    }
                    else
                    {
                        action = new AddCommentAction(session, entity, new PlainTextContents(comment));
                    }

                    // Failed validation cancels the unit and leaves applied false, which turns
                    // into set_comment_failed below.
                    if (!action.IsValid(wu))
                    {
                        return WorkUnit.WorkOutcome.Cancel;
                    }

                    // The result of Execute is not checked; getting this far counts as applied.
                    action.Execute(wu);
                    applied = true;
                    return WorkUnit.WorkOutcome.Commit;
                });

                if (!applied)
                {
                    return CreateFailingSetCommentResponse("set_comment_failed", "The comment could not be set.");
                }

                // Comment is read again after the write, so it reflects what the entity now holds
                // rather than the request text.
                return new SetCommentResponse
                {
                    Status = "success",
                    ProjectInstanceId = ProjectId,
                    EntityId = entityId,
                    EntityType = entityType,
                    Comment = GetEntityComment(entity, session, _log),
                    URL = CreateUrl(entity, session)
                };
            }, cancellationToken);
        }
        #endregion
        #region Does Exist

        /// <summary>
        /// Returns false alike for a project with no open session, an id that is not a Guid, or no
        /// matching document; callers cannot tell these cases apart.
        /// </summary>
        public Task<bool> DocumentExistsAsync(string ProjectId, string documentId, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(ProjectId);
                if (session?.Project is null || !Guid.TryParse(documentId, out var guid)) return false;
                return session.Project.Documents.Any(d => d.Id == guid);
            }, cancellationToken);
        }

        /// <summary>
        /// Same checks as DocumentExistsAsync, against the project's Memos collection.
        /// </summary>
        public Task<bool> MemoExistsAsync(string ProjectId, string memoId, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(ProjectId);
                if (session?.Project is null || !Guid.TryParse(memoId, out var guid)) return false;
                return session.Project.Memos.Any(m => m.Id == guid);
            }, cancellationToken);
        }

        /// <summary>
        /// Codes are the project's Tags, so this searches Tags for the Guid, with the same false
        /// cases as the other existence checks.
        /// </summary>
        public Task<bool> CodeExistsAsync(string ProjectId, string codeId, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(ProjectId);
                if (session?.Project is null || !Guid.TryParse(codeId, out var guid)) return false;
                return session.Project.Tags.Any(t => t.Id == guid);
            }, cancellationToken);
        }
        #endregion
    }
}
