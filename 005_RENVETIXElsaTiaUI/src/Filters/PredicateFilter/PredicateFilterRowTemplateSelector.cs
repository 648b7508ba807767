using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// Chooses how a line of the rule is shown - the root, a condition and a test each have their own template
    /// </summary>
    public sealed class PredicateFilterRowTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GroupTemplate { get; set; }
        public DataTemplate TestTemplate { get; set; }
        public DataTemplate RootTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (!(item is PredicateFilterRow row))
                return base.SelectTemplate(item, container);

            // The root is checked first because it is also a group; otherwise it would get
            // GroupTemplate.
            if (row.IsRoot)
                return RootTemplate;

            return row.IsGroup ? GroupTemplate : TestTemplate;
        }
    }
}
