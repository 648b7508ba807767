/*
 * Chooses the template for a row-header cell and puts the row's HeaderViewModel into the
 * container's Tag for the tooltip. The totals template is used for totals rows. Other rows first
 * get their related images and then the entity header template.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    public class RowHeaderTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// When null, the header view model is read from the row's first field.
        /// </summary>
        private readonly DataColumn Column;

        public string QuotationImagePath { get; set; }
        public string DocumentMemberImagePath { get; set; }
        public string CodeMemberImagePath { get; set; }
        public string FolderMemberImagePath { get; set; }
        public DataTemplate TotalsTemplate { get; set; }
        public DataTemplate HeaderTemplate { get; set; }

        public RowHeaderTemplateSelector(DataColumn column)
        {
            Column = column;
        }

        /// <summary>
        /// Example: for a row whose header view model has IsTotals set, the result is
        /// TotalsTemplate. A row whose field holds no HeaderViewModel gets null and a Tag of null.
        /// A null item also gets null, and its Tag is not set.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            DataTemplate template = null;
            HeaderViewModel headerViewModel = null;
            if (item != null)
            {
                FrameworkElement containerElement = (FrameworkElement)container;

                if (Column == null)
                    headerViewModel = ((DataRowView)item).Row[0] as HeaderViewModel;
                else
                    headerViewModel = ((DataRowView)item).Row[Column] as HeaderViewModel;

                //this is the handling for the tooltip feature
                containerElement.Tag = headerViewModel;
                if (headerViewModel != null)
                {
                    // set the appropriate views for totals and entities
                    if (headerViewModel.IsTotals)
                    {
                        template = TotalsTemplate;
                    }
                    else
                    {
                        // Images are set on each selection, just before the entity template is
                        // returned.
                        headerViewModel.SetRelatedImages(QuotationImagePath,
                            DocumentMemberImagePath, CodeMemberImagePath, FolderMemberImagePath);
                        template = HeaderTemplate;
                        var entity = headerViewModel.Entity;
                        return template;
                    }
                }
            }
            return template;
        }
    }
}
