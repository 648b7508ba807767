/*
 * Holds fixed Guid identifiers for the colors and relation types that UpdateTwitterDefaultsAction
 * finds or creates in a project. Because the ids never change, the action can find an existing
 * item by its id and skip creating it again. The static constructor parses each literal once,
 * passing it through NlsNeutral before the Guid constructor, and the get-only static properties
 * expose the results.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Twitter
{
    // The definition of the color and links of a twitter project defaults
    public class TwitterDefaults : BusinessRule
    {
        static TwitterDefaults()
        {
            LocationRelationTypeGuid = new Guid("{4804061E-5CAE-48F1-9719-BB88B38189C9}".NlsNeutral());
            LocationColorId = new Guid("{C6C6C51F-82E2-449B-AAF1-8C36A3A2F1B2}".NlsNeutral());
            CreatorMentionRoleIdentityRelationId = new Guid("{1B052C3A-2835-430A-8BF6-2C44E77390D6}".NlsNeutral());
            CreatorMentionRoleIdentityColorId = new Guid("{D0103EBC-3E34-4C87-B80D-63B5117231CD}".NlsNeutral());
            MentionsRelationId = new Guid("{83427CA1-7A76-40B8-B6D1-9829E5B81267}".NlsNeutral());
            MentionColorId = new Guid("{3FEC25F4-8FF0-4E41-8754-E0D3BCE895EB}".NlsNeutral());
            // In UpdateTwitterDefaultsAction, the creator and hashtag ids only get colors; no
            // relation type created there uses them.
            CreatorColorId = new Guid("{b81c5221-eed9-4d8a-be4d-03578065fc62}".NlsNeutral());
            HashtagColorId = new Guid("{53D65D90-E7C9-47FE-983E-EFC18711BC0D}".NlsNeutral());
            RetweetsRelationId = new Guid("{D0931165-BFE1-44BB-9F11-C4A7E3E572D6}".NlsNeutral());
        }

        public static Guid CreatorColorId { get; }
        public static Guid CreatorMentionRoleIdentityColorId { get; }
        public static Guid CreatorMentionRoleIdentityRelationId { get; }
        public static Guid HashtagColorId { get; }
        public static Guid LocationColorId { get; }
        public static Guid LocationRelationTypeGuid { get; }
        public static Guid MentionColorId { get; }
        public static Guid MentionsRelationId { get; }
        /// <summary>
        /// Retweets has no color id of its own; the action colors it with the location color.
        /// </summary>
        public static Guid RetweetsRelationId { get; }

    }
}
