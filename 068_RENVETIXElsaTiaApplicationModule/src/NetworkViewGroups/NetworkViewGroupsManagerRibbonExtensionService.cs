/*
 * Lets the network view groups manager get its ribbon extensions through the generic manager
 * ribbon service.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups
{
   public abstract class NetworkViewGroupsManagerRibbonExtensionService : ManagerRibbonExtensionService<NetworkViewGroupsManager>
   {
      public static ManagerRibbonExtensionResult Execute(Model.Core.ProjectSession session, NetworkViewGroupsManager viewModel)
      {
         // Closes the generic Execute over this service type.
         return Execute<NetworkViewGroupsManagerRibbonExtensionService>(session, viewModel);
      }
   }
}
