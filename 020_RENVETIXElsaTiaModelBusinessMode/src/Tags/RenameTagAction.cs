using System;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Renames a code. The name given is the code's local name: a value of a category or variable
    /// keeps its "Parent: value" full name, and the full names of the code's own values follow the
    /// new name. A variable value cannot be renamed (<see cref="VariableValueNotRenamableError"/>).
    /// </summary>
    public class RenameTagAction : RenameEntityAction<Tag>
    {
        public RenameTagAction(ProjectSession projectSession, Tag tag)
            : base(projectSession, tag)
        {
            Name = tag.LocalName;
        }

        /// <summary>
        /// A code under a parent is unique among the parent's codes, any other among the codes of its
        /// folder; the code itself is left out of the scope.
        /// </summary>
        protected override EntityNamingRule CreateNamingRule()
        {
            return Entity.Parent != null
                ? TagNamingRule.WithParentTagScopeForCodes(CurrentProject, Entity.Parent, Entity)
                : TagNamingRule.WithFolderScope(CurrentProject, Entity.FolderId, Entity);
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (Entity.EffectiveType == EffectiveType.VariableValue)
                ValidationErrors.Add(new VariableValueNotRenamableError(Entity));
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var newName = ConformingName;
            if (string.Equals(Entity.LocalName, newName, StringComparison.Ordinal))
                return false;

            Entity.LocalName = newName;
            Entity.Name = Tag.GenerateFullName(newName, Entity.Parent);
            foreach (var child in Entity.Children)
            {
                child.Name = Tag.GenerateFullName(child.LocalName, Entity);
            }

            return true;
        }
    }
}
