using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.UI.QuickAccess
{
    /// <summary>
    /// The quick access toolbar items of a content, in display order.
    /// </summary>
    public class QuickAccessItems : ObservableCollection<QuickAccessItem>
    {
    }

    /// <summary>
    /// One quick access toolbar item, referring to its template by name.
    /// </summary>
    public class QuickAccessItem
    {
        /// <summary>
        /// An item shown with the template named <paramref name="name"/>.
        /// </summary>
        public QuickAccessItem(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name of the template in the quick access template collections.
        /// </summary>
        public string Name { get; }
    }
}
