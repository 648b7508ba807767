using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using Folder = RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Returns the code of the given name, creating it when the project has none: the action form of
    /// <see cref="TagHelper"/>. Executing returns null when the name stays in conflict with an
    /// existing code that may not be reused.
    /// </summary>
    public class GetOrCreateTagAction : ProjectBusinessAction<Tag, NoExecuteParameters>
    {
        private readonly TagHelper Helper;

        private GetOrCreateTagAction(ProjectSession session, TagHelper helper)
            : base(session)
        {
            Contract.RequiresNotNull(helper, nameof(helper));
            Helper = helper;
        }

        /// <summary>
        /// The code named <paramref name="tagName"/> among the codes under <paramref name="parentTag"/> (the
        /// root codes when null).
        /// </summary>
        public GetOrCreateTagAction(ProjectSession session, string tagName, Tag parentTag = null, TagType tagType = TagType.Code, TagTypes allowedTagTypes = TagTypes.Codes, EffectiveType effectiveType = EffectiveType.Independent, EffectiveTypes allowedEffectiveTypes = EffectiveTypes.Independents, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
            : this(session, new TagHelper(session, tagName, parentTag, tagType, allowedTagTypes, effectiveType, allowedEffectiveTypes, allowNamePatternMatch, allowAlternativeName))
        {
        }

        /// <summary>
        /// The code named <paramref name="tagName"/> in <paramref name="folder"/>; a new code is put there.
        /// </summary>
        public static GetOrCreateTagAction ForFolder(ProjectSession session, string tagName, Folder folder, TagType tagType = TagType.Code, TagTypes allowedTagTypes = TagTypes.Codes, EffectiveType effectiveType = EffectiveType.Independent, EffectiveTypes allowedEffectiveTypes = EffectiveTypes.Independents, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
        {
            return new GetOrCreateTagAction(session, TagHelper.ForFolder(session, tagName, folder, tagType, allowedTagTypes, effectiveType, allowedEffectiveTypes, allowNamePatternMatch, allowAlternativeName));
        }

        /// <summary>
        /// A name "Category: Value" gives the value under the category (both got or created); any
        /// other name a code.
        /// </summary>
        public static GetOrCreateTagAction ForHierarchicalCodeName(ProjectSession session, string tagName, Tag categoryParentTag = null, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
        {
            return new GetOrCreateTagAction(session, TagHelper.CreateParseCategoryValueName(session, tagName, categoryParentTag, allowNamePatternMatch, allowAlternativeName));
        }

        /// <summary>
        /// Author of a new code; the session's current user when null (and always its owner).
        /// </summary>
        public User Author { get; set; }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override Tag InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return Helper.GetOrCreateTag(Author);
        }
    }
}
