/*
 * Makes sure a project holds the default colors and relation types for tweet data, creating any
 * that are missing by their fixed id from TwitterDefaults. Execution needs a transaction. It first
 * gets or creates five colors, then four relation types that use three of those colors, so the
 * colors must exist before the relation types are built. Each get-or-create step looks the item up
 * by id. Only when the item is absent does it make the localized name unique, create the item as
 * the library root user with the default creation date, and add it to the project. Running the
 * action again leaves existing items as they are.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.Common.RgbColorValue;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Twitter
{
    public sealed class UpdateTwitterDefaultsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private readonly RelationTypeNamingRule RelationNamingRule;
        private readonly UniqueNamingRule ColorNamingRule;

        public UpdateTwitterDefaultsAction(ProjectSession session)
            : base(session)
        {
            // Relation type names are checked by a separate rule built for this project and the
            // regular category.
            RelationNamingRule = new RelationTypeNamingRule(CurrentProject, RelationCategory.Regular);
            // The color rule compares names without case sensitivity. The lambda rereads the
            // project's color list on each call, so colors added earlier in this run also count.
            ColorNamingRule = new UniqueNamingRule(() => CurrentProject.ColorDefinitions, false);
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        /// <summary>
        /// Always returns true, so the result does not tell which items were created.
        /// </summary>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var sandy = GetOrInitializeColor(TwitterDefaults.LocationColorId, UpdateTwitterDefaultsAction__Sandy_Brown, "FFAA66".NlsNeutral());
            var blue = GetOrInitializeColor(TwitterDefaults.MentionColorId, UpdateTwitterDefaultsAction__Bright_Blue, "33AAFF".NlsNeutral());
            var blueMudInt = GetOrInitializeColor(TwitterDefaults.CreatorMentionRoleIdentityColorId, UpdateTwitterDefaultsAction__Muddy_Blue, "9DDDE8".NlsNeutral());
            GetOrInitializeColor(TwitterDefaults.CreatorColorId, UpdateTwitterDefaultsAction__Grass_Green, "8CF243".NlsNeutral());
            GetOrInitializeColor(TwitterDefaults.HashtagColorId, UpdateTwitterDefaultsAction__Muddy_Yellow, "E3E381".NlsNeutral());

            GetOrInitializeRelationType(TwitterDefaults.MentionsRelationId, Global__Mentions, false, RelationTypeDashStyle.Dotted, RelationCategory.Regular, blue);
            GetOrInitializeRelationType(TwitterDefaults.LocationRelationTypeGuid, UpdateTwitterDefaultsAction__Located, false, RelationTypeDashStyle.Dotted, RelationCategory.Regular, sandy);
            // Retweets is the only asymmetric type created here, and it reuses the sandy location
            // color.
            GetOrInitializeRelationType(TwitterDefaults.RetweetsRelationId, Global__Retweets, false, RelationTypeDashStyle.Dotted, RelationCategory.Asymmetric, sandy);
            GetOrInitializeRelationType(TwitterDefaults.CreatorMentionRoleIdentityRelationId, UpdateTwitterDefaultsAction__Role, false, RelationTypeDashStyle.Dotted, RelationCategory.Regular, blueMudInt);

            return true;
        }

        /// <summary>
        /// Every call in this class passes false for symmetric.
        /// </summary>
        private RelationType GetOrInitializeRelationType(Guid id, string name, bool symmetric, RelationTypeDashStyle lineStyle, RelationCategory category, ColorDefinition color)
        {
            // An existing relation type with this id is returned unchanged, even if its name,
            // style or color differ from the arguments.
            var result = Session.Project.GetRelationType(id);
            if (result != null)
                return result;

            // The rule object is shared state: each call overwrites Name, and ConformingName is
            // then read back as the final, possibly renumbered name.
            RelationNamingRule.Name = name;
            RelationNamingRule.EnsureNameToBeUnique();

            var systemUser = Session.CurrentLibrary.RootUser;
            // The creator is the library root user, not the acting Author, and the creation stamp
            // is BusinessDefaults.DefaultDateTime rather than the current time.
            result = RelationType.Recreate(id, RelationNamingRule.ConformingName, symmetric, lineStyle, category, systemUser);
            result.RecordCreation(systemUser, BusinessDefaults.DefaultDateTime);
            result.ColorDefinition =color;

            CurrentProject.AddRelationType(result);
            return result;
        }

        private ColorDefinition GetOrInitializeColor(Guid id, string name, string colorHexString)
        {
            // Colors are matched by id only, so a default color that was renamed or recolored is
            // kept as it is.
            var result = Session.Project.ColorDefinitions.FirstOrDefault(cd => cd.Id == id);
            if (result != null)
                return result;

            ColorNamingRule.Name = name;
            // If a color named X already exists, the name becomes "X (2)", or "X (3)" if that name
            // is taken as well.
            ColorNamingRule.EnsureNameToBeUnique();

            var systemUser = Session.CurrentLibrary.RootUser;
            var colorValue = FromRgbString(colorHexString);
            // Unlike RelationType.Recreate, this factory takes the id as its last argument.
            result = ColorDefinition.Recreate(ColorNamingRule.ConformingName, colorValue, null, systemUser, id);
            result.RecordCreation(systemUser, BusinessDefaults.DefaultDateTime);
            CurrentProject.AddColorDefinition(result);
            return result;
        }
    }
}
