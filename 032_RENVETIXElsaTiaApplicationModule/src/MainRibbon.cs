namespace RENVETIX.ElsaTia.ApplicationModules.Developer
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.UI;

    /// <summary>
    /// Ribbon of the developer add-on, made for one project session. Its tools are reached through
    /// the debug ribbon tabs of the document viewers.
    /// </summary>
    public class MainRibbon : RENVETIX.ElsaTia.UI.Ribbons.Ribbon
    {
        /// <summary>
        /// Makes the ribbon for <paramref name="session"/>.
        /// </summary>
        public MainRibbon(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        /// <summary>
        /// The project session the ribbon was made for.
        /// </summary>
        public ProjectUiSession Session { get; }
    }
}
