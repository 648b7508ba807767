/*
 * Default IUiPlugin implementation that accepts every application session, supplies no application
 * or project module, and does nothing when a project session is created.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI
{
   public abstract class UiPluginBase : IUiPlugin
   {
      public virtual bool ApplicationUiSessionCreated(ApplicationUiSession session)
      {
         return true;
      }

      public virtual IApplicationModule InstantiateApplicationModule(ApplicationUiSession session)
      {
         return null;
      }

      public virtual void ProjectUiSessionCreated(ProjectUiSession session)
      {
      }

      public virtual IProjectModule InstantiateProjectModule(ProjectUiSession session)
      {
         return null;
      }
   }
}
