/*
 * Named toolbar item collection that adds a desired height and a flag paired with a visibility
 * property name.
 */
namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarTray : ToolbarItemsCollection
    {
        public string Name { get; set; }

        public int DesiredHeight { get; set; }

        public bool RequiresVisibilityChange { get; set; }

        /// <summary>
        /// Starts as an empty string, while Name starts as null.
        /// </summary>
        public string VisibilityPropertyName { get; set; } = "";
    }
}
