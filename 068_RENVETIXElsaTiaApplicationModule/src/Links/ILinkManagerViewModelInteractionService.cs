/*
 * Link manager interaction that extends the base with changes to link relation types.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Links;

public interface ILinkManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    /// <summary>
    /// The refilter flag asks the implementation to reapply the filter after the change.
    /// </summary>
    void PopupChangeRelationType(IEnumerable<Link> links, bool refilter, RelationCategory category);

    /// <summary>
    /// Passes a list of colors together with the naming rule.
    /// </summary>
    RelationTypeDefinition GetRelationTypeProperties(RelationTypeNamingRule namingRule, List<ColorDefinition> color);
}
