/*
 * Orders entities by the names of their groups in two ways. EntityGroupComparer compares the
 * alphabetically sorted names directly, and the sort-expression classes flatten them into one
 * bracketed string key of at most 400 characters.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups
{
    /// <summary>
    /// Orders entities by their group names sorted ascending, compared pairwise; on a shared prefix
    /// the entity with fewer groups sorts first, e.g. [A] before [A, B].
    /// </summary>
    public class EntityGroupComparer : IComparer<Entity>
    {
        public int Compare (Entity x, Entity y)
        {
            var byEntity1Name = x.Groups ().OrderBy (g => g.Name).ToList ();
            var byEntity2Name = y.Groups ().OrderBy (g => g.Name).ToList ();

            int cnt = System.Math.Min (byEntity1Name.Count (), byEntity2Name.Count ());
            for (int i = 0; i < cnt; i++)
            {
                if (byEntity1Name[i].Name != byEntity2Name[i].Name)
                {
                    // string.Compare decides only at the first differing position; for example,
                    // [A, C] against [A, B] returns a positive value at index 1.
                    return string.Compare (byEntity1Name[i].Name, byEntity2Name[i].Name);
                }
            }

            if (byEntity2Name.Count () > cnt)
            {
                return -1;
            }

            if (byEntity1Name.Count () > cnt)
            {
                return 1;
            }

            return 0;
        }
    }
    
    public class EntityGroupSortExpression
    {
        public static string CreateSortTerm (Entity entity)
        {
            // Only documents, memos, tags and network views get a key, and every other entity gets
            // an empty string.
            if (entity is Document || entity is Memo || entity is Tag || entity is NetworkView)
            {
                return BuildSortTerm (entity.Groups ().OrderBy (g => g.Name));
            }

            return string.Empty;
        }

        /// <summary>
        /// For groups A and B the key is "[A][B]" with UiString.Space in front of the first
        /// bracket.
        /// </summary>
        protected static string BuildSortTerm (IEnumerable<Group> groups)
        {
            string sortExpression = string.Empty;

            int sortExpressionMaxLength = 400;
            foreach (Group group in groups)
            {
                string alias = string.Format ("[{0}]".NlsNeutral (), group.Name);
                if (string.IsNullOrEmpty (sortExpression))
                {
                    alias = (string) UiString.Space + alias;
                }

                // The cap drops whole groups. If the key already has 395 characters and the next
                // alias "[Group]" has 7, then 402 exceeds 400 and the 395-character key is
                // returned, skipping any later groups.
                if (sortExpression.Length + alias.Length > sortExpressionMaxLength)
                {
                    return sortExpression;
                }

                sortExpression += alias;
            }

            return sortExpression;
        }
    }

    public class EntityModelGroupSortExpression : EntityGroupSortExpression
    {
        /// <summary>
        /// Unlike CreateSortTerm, this applies no entity-type filter, so any view model's entity
        /// gets a key.
        /// </summary>
        public static string CreateModelSortTerm (IEntityViewModel model)
        {
            return BuildSortTerm (model.Entity.Groups ().OrderBy (g => g.Name));
        }
    }
}
