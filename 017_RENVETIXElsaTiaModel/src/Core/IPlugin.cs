namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Common base of the plugins that are loaded at startup (business plugins and UI plugins);
    /// startup timers report the initialisation time per plugin.
    /// </summary>
    public interface IPlugin
    {
    }
}
