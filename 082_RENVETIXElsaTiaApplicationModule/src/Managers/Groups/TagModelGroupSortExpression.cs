using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups
{
    /// <summary>
    /// Folder sort expression for model groups into folders.
    /// </summary>
    public class TagModelGroupSortExpression : EntityGroupSortExpression
    {
        /// <summary>
        /// Creates the model sort term
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public static string CreateModelSortTerm(TagViewModel model)
        {
            // Groups are ordered by name first, so a tag gets the same sort term whatever order
            // its groups are stored in.
            return BuildSortTerm(model.Entity.Groups().OrderBy(g => g.Name));
        }
    }
}
