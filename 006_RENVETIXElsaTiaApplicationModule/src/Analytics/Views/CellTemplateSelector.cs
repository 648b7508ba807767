/*
 * Gives every data cell the same template and puts the cell's raw value into the container's Tag,
 * where the tooltip reads it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    internal class CellTemplateSelector : DataTemplateSelector
    {
        public CellTemplateSelector(DataColumn column)
        {
            Column = column;
        }

        public DataTemplate Template { get; set; }
        public DataColumn Column { get; }

        /// <summary>
        /// The item is cast to DataRowView, so any other non-null item throws InvalidCastException.
        /// A null item skips the Tag step but still gets the template.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                FrameworkElement containerElement = (FrameworkElement)container;

                // this is the handling for the tooltip feature
                containerElement.Tag = ((DataRowView)item).Row[Column];
            }
            return Template;
        }
    }
}
