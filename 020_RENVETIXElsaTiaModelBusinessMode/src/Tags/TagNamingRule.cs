using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Naming rule for tags (codes). The factories choose the scope a name must be unique in: the
    /// whole project, the children of a parent tag, the values of a category or variable, or a
    /// folder. Within a parent (category, variable) the local names of the children are compared,
    /// elsewhere the full names.
    /// </summary>
    public class TagNamingRule : UniqueNamingRule
    {
        /// <summary>
        /// Separator between category and value in a full value name, as built by
        /// <see cref="Tag.GenerateFullName"/> ("Age: 30").
        /// </summary>
        private const string CategoryValueSeparator = ": ";

        /// <summary>
        /// The tags returned by <paramref name="getExistingTagsFunction"/> are compared by full name.
        /// </summary>
        public TagNamingRule(Func<IEnumerable<Tag>> getExistingTagsFunction)
            : this(getExistingTagsFunction, false)
        {
        }

        private TagNamingRule(Func<IEnumerable<Tag>> getExistingTagsFunction, bool compareLocalNames)
            : base(getExistingTagsFunction)
        {
            CompareLocalNames = compareLocalNames;
        }

        /// <summary>
        /// True when the names of the tags in scope are their local names (children of one parent).
        /// </summary>
        private bool CompareLocalNames { get; }

        public override bool MatchesName(Entity entity)
        {
            if (CompareLocalNames && entity is Tag tag)
                return IsSameName(tag.LocalName);

            return base.MatchesName(entity);
        }

        /// <summary>
        /// All tags of the project except folder tags; <paramref name="existingEntity"/> (the tag
        /// being renamed) is left out.
        /// </summary>
        public static TagNamingRule WithGlobalCodeScope(Project project, Entity existingEntity = null)
        {
            Contract.RequiresNotNull(project, nameof(project));
            return new TagNamingRule(() => project.Tags.Where(tag => tag.EffectiveType != EffectiveType.Folder && tag != existingEntity));
        }

        /// <summary>
        /// The codes beside which a code under <paramref name="parent"/> is placed: the children of
        /// the parent, or the root codes when there is none. Folder tags are not included.
        /// </summary>
        public static TagNamingRule WithParentTagScopeForCodes(Project project, Tag parent, Tag excludeFromNameScope = null)
        {
            Contract.RequiresNotNull(project, nameof(project));
            return new TagNamingRule(
                () => GetSiblings(project, parent).Where(tag => tag.EffectiveType != EffectiveType.Folder && tag != excludeFromNameScope),
                parent != null);
        }

        /// <summary>
        /// The folder tags under <paramref name="parent"/>, or at the root when there is none.
        /// </summary>
        public static TagNamingRule WithParentTagScopeForFolders(Project project, Tag parent, Tag excludeFromNameScope = null)
        {
            Contract.RequiresNotNull(project, nameof(project));
            return new TagNamingRule(
                () => GetSiblings(project, parent).Where(tag => tag.EffectiveType == EffectiveType.Folder && tag != excludeFromNameScope),
                parent != null);
        }

        /// <summary>
        /// The values of <paramref name="category"/>, compared by local name.
        /// </summary>
        public static TagNamingRule WithCategoryScope(Tag category, Tag excludeFromNameScope = null)
        {
            Contract.RequiresNotNull(category, nameof(category));
            return new TagNamingRule(() => category.Children.Where(tag => tag != excludeFromNameScope), true);
        }

        /// <summary>
        /// The values of <paramref name="variable"/>, compared by local name.
        /// </summary>
        public static TagNamingRule WithVariableScope(Tag variable, Tag excludeFromNameScope = null)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            return new TagNamingRule(() => variable.Children.Where(tag => tag != excludeFromNameScope), true);
        }

        /// <summary>
        /// The tags placed in the folder with <paramref name="folderId"/>.
        /// </summary>
        public static TagNamingRule WithFolderScope(Project project, Guid folderId, Tag excludeFromNameScope = null)
        {
            Contract.RequiresNotNull(project, nameof(project));
            return new TagNamingRule(() => project.Tags.Where(tag => tag.Parent == null && tag.FolderId == folderId && tag != excludeFromNameScope));
        }

        /// <summary>
        /// No tags at all, for a name whose scope does not exist yet (the values of a category that
        /// is still to be created).
        /// </summary>
        public static TagNamingRule WithEmptyScope()
        {
            return new TagNamingRule(Enumerable.Empty<Tag>, true);
        }

        /// <summary>
        /// Splits a full value name "Category: Value" at the first separator. Returns false, with
        /// both parts null, when the name has no separator or one of the trimmed parts is empty.
        /// </summary>
        public static bool SplitNameIntoCategoryAndCategoryValue(string name, out string categoryName, out string categoryValueName)
        {
            categoryName = null;
            categoryValueName = null;
            if (string.IsNullOrEmpty(name))
                return false;

            var index = name.IndexOf(CategoryValueSeparator, StringComparison.Ordinal);
            if (index < 0)
                return false;

            var category = name.Substring(0, index).Trim();
            var value = name.Substring(index + CategoryValueSeparator.Length).Trim();
            if (category.Length == 0 || value.Length == 0)
                return false;

            categoryName = category;
            categoryValueName = value;
            return true;
        }

        /// <summary>
        /// Checks the name like <see cref="UniqueNamingRule.ValidateName()"/> and also against the
        /// names of a batch that is created together: a name given more than once in the batch is
        /// not unique either.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateName(IEnumerable<string> batchNames)
        {
            var results = ValidateName();
            if (batchNames != null && batchNames.Count(IsSameName) > 1)
                results = results.ConcatWith(new NameNotUniqueError(Name));
            return results;
        }

        private static IEnumerable<Tag> GetSiblings(Project project, Tag parent)
        {
            return parent != null ? parent.Children : project.Tags.Where(tag => tag.Parent == null);
        }
    }
}
