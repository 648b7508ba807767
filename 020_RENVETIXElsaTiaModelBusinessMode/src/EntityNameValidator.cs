using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

using Strings = RENVETIX.ElsaTia.I18N.I18N.UiStrings;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// Makes the names of entities that an import brings into a project usable: each is conformed
    /// by its naming rule and, where names are unique, numbered ("Code (2)") until no entity of its
    /// scope has it. An empty name becomes the entity kind's default name first.
    /// </summary>
    public class EntityNameValidator
    {
        private readonly Project Project;

        public EntityNameValidator(Project project)
        {
            Contract.RequiresNotNull(project, nameof(project));
            Project = project;
        }

        /// <summary>
        /// A name unique among all codes of the project (folder codes left out).
        /// </summary>
        public string ValidateCodeName(string name)
        {
            return Unique(TagNamingRule.WithGlobalCodeScope(Project), name, Strings.EntityNameValidator__ValidateCodeName);
        }

        /// <summary>
        /// A name unique among the codes (or, for a folder code, the folder codes) beside which a code
        /// of <paramref name="effectiveType"/> is placed under <paramref name="parent"/>; the values of a
        /// category or variable are compared by local name.
        /// </summary>
        public string ValidateCodeName(string name, Tag parent, EffectiveType effectiveType)
        {
            var rule = effectiveType == EffectiveType.Folder
                ? TagNamingRule.WithParentTagScopeForFolders(Project, parent)
                : TagNamingRule.WithParentTagScopeForCodes(Project, parent);
            return Unique(rule, name, Strings.EntityNameValidator__ValidateCodeName);
        }

        /// <summary>
        /// A name unique among the code groups of the project.
        /// </summary>
        public string ValidateCodeGroupName(string name)
        {
            return Unique(new UniqueNamingRule(() => Project.TagGroups), name, Strings.EntityNameValidator__ValidateCodeGroupName);
        }

        /// <summary>
        /// A name unique among the memos of the project.
        /// </summary>
        public string ValidateMemoName(string name)
        {
            return Unique(new MemoNamingRule(() => Project.Memos), name, Strings.EntityNameValidator__ValidateMemoName);
        }

        /// <summary>
        /// A name unique among the documents of the project.
        /// </summary>
        public string ValidateDocumentName(string name)
        {
            return Unique(new DocumentNamingRule(() => Project.Documents), name, Strings.EntityNameValidator__ValidateDocumentName);
        }

        /// <summary>
        /// The project's name conformed (projects are not compared here).
        /// </summary>
        public static string ValidateProjectName(string name)
        {
            var validName = Strings.EntityNameValidator__ValidateProjectName__validName;
            var rule = new ProjectNamingRule { Name = string.IsNullOrWhiteSpace(name) ? validName : name };
            return rule.ConformingName;
        }

        private static string Unique(UniqueNamingRule rule, string name, string defaultName)
        {
            rule.Name = string.IsNullOrWhiteSpace(name) ? defaultName : name;
            return rule.EnsureNameToBeUnique();
        }
    }
}
