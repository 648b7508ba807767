using Fluent;

namespace RENVETIX.ElsaTia.UI.Framework.Windows
{
    /// <summary>
    /// Windows implement this so code can reach their Fluent ribbon.
    /// </summary>
    public interface IWindowWithRibbon
    {
        /// <summary>
        /// Reference to the ribbon of the window.
        /// </summary>
        Ribbon Ribbon { get; }
    }

}
