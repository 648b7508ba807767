/*
 * Picks the WPF data template for each project list entry. Separator entries get the separator
 * template, and the list box item that hosts them is disabled and renamed. Every other entry gets
 * the normal project item template, looked up as a resource from the container.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// This class is used to select the template for the project list control in the Project Welcome Window.
    /// </summary>
    public class ProjectListTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Resource lookup and the visual tree walk both need a FrameworkElement, so any other
            // container gets no template.
            if (container is not FrameworkElement element)
            {
                return null;
            }
            
            if (item is WelcomeWindowProjectSeparator)
            {
                var listboxParent = FindListboxItem(element);
                if (listboxParent is not null)
                {
                    // A disabled list box item cannot be selected or focused, so the separator
                    // stays inert.
                    listboxParent.IsEnabled = false;
                    listboxParent.Name = "Separator".NlsNeutral();
                }

                return element.FindResource("WelcomeWindowSeparatorDataTemplate".NlsNeutral()) as DataTemplate;
            }
            
            return element.FindResource("ProjectWelcomeWindowItemDataTemplate".NlsNeutral()) as DataTemplate;
        }

        private ListBoxItem FindListboxItem(FrameworkElement element)
        {
            DependencyObject parent = element;
            do
            {
                // Walks upward from the container's parent to the first ListBoxItem ancestor, and
                // stops at the root, where GetParent returns null.
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);
                if (parent is ListBoxItem listBoxItem)
                {
                    return listBoxItem;
                }
            } while (parent is not null);

            return null;
        }
    }
}
