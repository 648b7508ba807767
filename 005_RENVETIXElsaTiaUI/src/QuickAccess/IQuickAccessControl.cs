namespace RENVETIX.ElsaTia.UI.QuickAccess
{
    /// <summary>
    /// Content of a primary item that adds items to the quick access toolbar while it is active.
    /// </summary>
    public interface IQuickAccessControl
    {
        /// <summary>Templates of the standard quick access items.</summary>
        QuickAccessTemplateCollection StandardQuickAccessTemplates { get; }

        /// <summary>Templates of the content's own quick access items.</summary>
        QuickAccessTemplateCollection QuickAccessTemplates { get; }

        /// <summary>The quick access items, by template name.</summary>
        QuickAccessItems QuickAccessItems { get; }
    }
}
