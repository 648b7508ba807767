/*
 * Adds a popup to the common manager service for changing the relation type of links, with a
 * refilter flag and a relation category.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Links
{
    public interface ILinkManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        void PopupChangeRelationType(IEnumerable<Link> links, bool refilter, RelationCategory category);
    }
}
