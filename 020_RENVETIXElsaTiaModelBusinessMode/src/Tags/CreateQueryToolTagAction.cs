using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Creates the working code of a query tool: a code that holds the query being edited (empty at
    /// first, so that the term actions write the tool's query into it) and is
    /// not part of the project's codes until the user saves it as a smart code. The codes of the
    /// open query tools of a session are listed by <see cref="GetQueryToolTags"/>, so actions that
    /// delete or merge codes can see the queries that still use them.
    /// </summary>
    public class CreateQueryToolTagAction : ProjectBusinessAction<Tag, NoExecuteParameters>
    {
        /// <summary>
        /// Working codes of the open query tools, per session.
        /// </summary>
        private static readonly ConditionalWeakTable<ProjectSession, List<Tag>> QueryToolTags = new ConditionalWeakTable<ProjectSession, List<Tag>>();

        public CreateQueryToolTagAction(ProjectSession session) : base(session)
        {
        }

        /// <summary>
        /// The working code is no project data, so it is created outside of any undo step.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Neutral;

        protected override Tag InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var tag = Tag.CreateTemporaryTag("Query Tool".NlsNeutral(), Author, Owner);
            tag.SetTerm(new EmptyTerm<Quotation>());
            var tags = QueryToolTags.GetOrCreateValue(Session);
            lock (tags)
            {
                tags.Add(tag);
            }
            return tag;
        }

        /// <summary>
        /// The working codes of the session's open query tools.
        /// </summary>
        public static IEnumerable<Tag> GetQueryToolTags(ProjectSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));

            if (!QueryToolTags.TryGetValue(session, out var tags))
                return Enumerable.Empty<Tag>();

            lock (tags)
            {
                return tags.ToArray();
            }
        }

        /// <summary>
        /// Drops a working code from the session's list; false if it was not listed.
        /// </summary>
        internal static bool RemoveQueryToolTag(ProjectSession session, Tag tag)
        {
            if (!QueryToolTags.TryGetValue(session, out var tags))
                return false;

            lock (tags)
            {
                return tags.Remove(tag);
            }
        }
    }
}
