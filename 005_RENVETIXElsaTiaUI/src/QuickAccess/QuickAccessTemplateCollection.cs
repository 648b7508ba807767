namespace RENVETIX.ElsaTia.UI.QuickAccess
{
    /// <summary>
    /// Templates of the quick access toolbar items, by name. Derived collections (declared in XAML)
    /// add the templates and the commands they bind to.
    /// </summary>
    public class QuickAccessTemplateCollection : TemplateCollection
    {
        /// <summary>
        /// A collection without a session.
        /// </summary>
        public QuickAccessTemplateCollection()
        {
        }

        /// <summary>
        /// A collection whose commands act on <paramref name="session"/>.
        /// </summary>
        public QuickAccessTemplateCollection(ProjectUiSession session)
        {
            Session = session;
        }

        /// <summary>
        /// The session the commands act on; null for the parameterless constructor.
        /// </summary>
        public ProjectUiSession Session { get; }

        /// <summary>
        /// Whether the collection itself is the data context of its templates.
        /// </summary>
        public bool IsDataContext { get; set; }
    }
}
