/*
 * Gives IBusinessPlugin default hooks: the application-session hook returns true and the
 * project-session hook does nothing, so subclasses override only what they need.
 */
using System.Data.Entity;

namespace RENVETIX.ElsaTia.Model.Core
{
    public abstract class BusinessPluginBase : IBusinessPlugin
    {
        public virtual bool ApplicationSessionCreated(ApplicationSession session) { return true; }

        public virtual void ProjectSessionCreated(ProjectSession session) { }
    }
}
