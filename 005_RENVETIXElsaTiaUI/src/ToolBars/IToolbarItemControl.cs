namespace RENVETIX.ElsaTia.UI.ToolBars
{
    /// <summary>
    /// Content of a primary item that shows a toolbar or toolbar tray while it is active.
    /// </summary>
    public interface IToolbarItemControl
    {
        /// <summary>Data context of the toolbar items.</summary>
        object ToolBarDataContext { get; }

        /// <summary>Whether there are toolbar items.</summary>
        bool HasToolbar { get; }

        /// <summary>Whether there are toolbar trays.</summary>
        bool HasToolbarTray { get; }

        /// <summary>Templates of the content's own toolbar items.</summary>
        ToolbarTemplateCollection ToolbarTemplates { get; }

        /// <summary>Templates of the standard toolbar items.</summary>
        ToolbarTemplateCollection StandardToolbarTemplates { get; }

        /// <summary>The toolbar items, by template name.</summary>
        ToolbarItemsCollection ToolbarItems { get; }

        /// <summary>The toolbar trays.</summary>
        ToolbarTrayCollection Toolbars { get; }
    }
}
