namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Diagnostics
{
    using Common.Diagnostics;
    using Core;

    /// <summary>
    /// A startup timer that performs no actions, that is, this is an implementation of the Null Object pattern
    /// </summary>
    public class NullStartupActionStartupTimer : NullStartupTimer, IStartupActionStartupTimer
    {
        public NullStartupActionStartupTimer()
        {}

        /// <summary>
        /// This class adds no state of its own, so one shared instance can be reused.
        /// </summary>
        public static readonly NullStartupActionStartupTimer Default = new();

        /// <summary>
        /// Deliberately ignores the plugin and its duration.
        /// </summary>
        public void PluginInitialized(IPlugin plugin, double millisecondsDuration)
        {}
    }
}
