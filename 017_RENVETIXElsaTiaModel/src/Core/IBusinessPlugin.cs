/*
 * A plugin that is called when application and project sessions are created.
 */
namespace RENVETIX.ElsaTia.Model.Core
{
    public interface IBusinessPlugin : IPlugin
    {
        bool ApplicationSessionCreated(ApplicationSession session);
        void ProjectSessionCreated(ProjectSession session);
    }
}
