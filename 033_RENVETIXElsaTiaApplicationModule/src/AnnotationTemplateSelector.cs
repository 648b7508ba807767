/*
 * Returns the one SelectionTemplate for every item and container, ignoring both; while that
 * property is unset, SelectTemplate returns null.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    using System.Windows;
    using System.Windows.Controls;

    public class AnnotationTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SelectionTemplate { get; set; }

        public AnnotationTemplateSelector()
        {
        }

        /// <inheritdoc />
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return SelectionTemplate;
        }
    }
}
