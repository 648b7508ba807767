/*
 * Creates normal document groups, which have no query. CreateGroup builds a DocumentGroup under
 * the naming rule's conforming name, passing a null query, and registers it with the project. The
 * static GetNewOrExistingUniqueDocumentGroup first looks for an existing non-smart group with the
 * requested name. If none exists, it can reuse a non-smart group offered by the naming rule, or
 * else it executes this action in the caller's work unit and can attach a comment.
 */
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class CreateNormalDocumentGroupAction : CreateNormalGroupAction<DocumentGroup, Document, AddDocumentsToDocumentGroupAction>
    {
        public CreateNormalDocumentGroupAction(ProjectSession projectSession) : base(projectSession)
        {
        }

        protected override UniqueNamingRule CreateNamingRule()
        {
            return CreateNamingRule(CurrentProject);
        }

        /// <summary>
        /// The rule is static so callers can build it for a project without an action instance. The
        /// lambda reads project.DocumentGroups each time it runs, so it sees the current groups.
        /// </summary>
        public static UniqueNamingRule CreateNamingRule(Project project)
        {
            return new UniqueNamingRule(() => project.DocumentGroups);
        }

        protected override AddDocumentsToDocumentGroupAction CreateAddItemsAction()
        {
            //No group available
            return new AddDocumentsToDocumentGroupAction(Session);
        }

        protected override DocumentGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
        {
            // The null second argument is where the smart variant passes its query term, so the
            // resulting group has no query.
            var group = new DocumentGroup(Rule.ConformingName, null, CurrentUser, CurrentUser);
            CurrentProject.AddDocumentGroup(group);
            return group;
        }

        public static DocumentGroup GetNewOrExistingUniqueDocumentGroup(string groupName, WorkUnit workUnit,
            ProjectSession session, string comment = null, bool canReuseExistingNextGroup = false)
        {
            // Only non-smart groups count for the lookup, so a smart group with the same name does
            // not satisfy the request.
            var nameRuleImpl = new UniqueNamingRule(() => session.Project.DocumentGroups.Where(item=>!item.IsSmart))
            { Name = groupName };
            var documentGroup = nameRuleImpl.FirstExistingEntityIfAny() as DocumentGroup;
            if (documentGroup == null)
            {
                var action = new CreateNormalDocumentGroupAction(session) { Name = groupName };
                // The reuse callback captures documentGroup and assigns it whenever the rule
                // offers a non-smart DocumentGroup. Smart groups and other entities are rejected.
                if (canReuseExistingNextGroup)
                    action.Rule.GetExistingEntityForReuseFunction = ((entity) =>
                    {
                        var grp = entity as DocumentGroup;
                        if (grp != null && !grp.IsSmart)
                        {
                            documentGroup = grp;
                            return true;
                        }
                        return false;
                    });
                action.UnifyName();
                // documentGroup is tested again because the reuse callback may have set it. If it
                // is still null and the action is invalid, the method returns null.
                if ((documentGroup == null) && action.IsValid())
                {
                    documentGroup = action.Execute(workUnit);
                    // A comment is added only when one is given and not empty, and only if Execute
                    // actually returned a group.
                    if (!string.IsNullOrEmpty(comment) && (documentGroup != null))
                    {
                        var commentAction = new AddCommentAction(session, documentGroup, comment.AsPlainTextContents());
                        commentAction.Execute(workUnit);
                    }
                }
            }

            return documentGroup;
        }
    }
}
