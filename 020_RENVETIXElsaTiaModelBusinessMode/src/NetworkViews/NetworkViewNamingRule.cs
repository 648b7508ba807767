/*
 * A naming rule for network views that checks names case-sensitively, so "Map" and "map" can
 * coexist, against the views supplied by a delegate. WithFolderScope limits that set to one
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class NetworkViewNamingRule : UniqueNamingRule
    {
        public NetworkViewNamingRule(Func<IEnumerable<NetworkView>> getExistingNetworkViewsFunction)
            : base(getExistingNetworkViewsFunction, isCaseSensitive: true)
        {
        }

        /// <summary>
        /// The optional excluded view lets a view being renamed keep its own current name without
        /// conflicting with itself.
        /// </summary>
        public static NetworkViewNamingRule WithFolderScope(Project project, Guid folderId, NetworkView excludeFromNameScope = null)
        {
            return new NetworkViewNamingRule(
                () => project.NetworkViews.Where(n => n.FolderId == folderId && n != excludeFromNameScope));
        }
    }
}
