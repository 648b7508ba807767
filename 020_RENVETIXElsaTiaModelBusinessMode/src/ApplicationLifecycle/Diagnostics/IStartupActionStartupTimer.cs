namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Diagnostics
{
    using Common.Diagnostics;
    using Core;

    /// <summary>
    /// A startup timer with the additional ability to log the initialisation duration of plugins
    /// </summary>
    public interface IStartupActionStartupTimer : IStartupTimer
    {
        /// <summary>
        /// Duration is a double in milliseconds, so fractional values are kept.
        /// </summary>
        void PluginInitialized(IPlugin plugin, double millisecondsDuration);
    }
}
