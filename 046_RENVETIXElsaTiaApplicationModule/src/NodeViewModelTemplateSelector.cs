/*
 * Maps a node view model to one of seven data templates according to the entity type of the node's
 * entity. It returns null whenever the container, the item or the entity doesn't qualify, and then
 * no template is chosen. The template properties start as null and must be assigned by whoever
 * creates the selector; an unassigned one also yields null.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// Controls which node template should be used based on the kind of node which we have. 
    /// </summary>
    public class NodeViewModelTemplateSelector : DataTemplateSelector
    {
        #region Properties

        public DataTemplate TagTemplate { get; set; }

        public DataTemplate DocumentTemplate { get; set; }

        public DataTemplate QuotationTemplate { get; set; }

        public DataTemplate MemoTemplate { get; set; }
        public DataTemplate GroupTemplate { get; set; }

        public DataTemplate NetworkViewTemplate { get; set; }

        public DataTemplate FolderTemplate { get; set; }

        #endregion

        #region Overrides
        /// <summary>
        /// Overrides <see cref="DataTemplateSelector.SelectTemplate"/>.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only FrameworkElement containers get a template; any other container, and a null
            // item, yield null.
            if (!(container is FrameworkElement))
                return null;

            if (item == null)
                return null;

            DataTemplate dataTemplate = null;
            NodeVM nodeViewModel = item as NodeVM;

            // Items that are not a NodeVM, or whose NetworkViewNode or Entity is missing, get no
            // template, so the Entity read in the switch below never sees null.
            if (nodeViewModel == null ||
                nodeViewModel.NetworkViewNode == null ||
                nodeViewModel.Entity == null)
                return null;

            switch (nodeViewModel.Entity.EntityType)
            {
                // Groups get GroupTemplate; codes get TagTemplate through the Code case below.
                case EntityType.Group:
                    dataTemplate = GroupTemplate;
                    break;
                case EntityType.Document:
                    dataTemplate = DocumentTemplate;
                    break;
                case EntityType.Memo:
                    dataTemplate = MemoTemplate;
                    break;
                case EntityType.Quotation:
                    dataTemplate = QuotationTemplate;
                    break;
                case EntityType.Code:
                    // A Code entity that is not a Tag leaves dataTemplate null.
                    if (nodeViewModel.Entity is Tag)
                    {
                        dataTemplate = TagTemplate;
                    }
                    break;
                case EntityType.NetworkView:
                    dataTemplate = NetworkViewTemplate;
                    break;
                case EntityType.Folder:
                    dataTemplate = FolderTemplate;
                    break;
                // Entity types without a case of their own end here with the null template.
                default:

                    break;
            }
            return dataTemplate;
        }
        #endregion
    }
}
