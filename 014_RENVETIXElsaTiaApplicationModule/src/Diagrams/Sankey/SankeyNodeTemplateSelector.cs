/*
 * Picks the WPF DataTemplate for a Sankey node from the type of the entity its view model wraps.
 * It returns one of five template properties set on the selector. Group entities are matched by
 * their entry type instead of their own type. Every other case yields null.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;

using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey
{
    public class SankeyNodeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TagTemplate { get; set; }

        public DataTemplate DocumentTemplate { get; set; }

        public DataTemplate DocumentGroupTemplate { get; set; }

        public DataTemplate TagGroupTemplate { get; set; }

        public DataTemplate FolderTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;


            DataTemplate template = null;

            // Only a FrameworkElement container and a non-null item go on to selection.
            if (element == null || item == null) { return null; }

            EntityNodeViewModel viewModel = item as EntityNodeViewModel;
            // Items that are not EntityNodeViewModel, or carry no entity, get no template.
            if (viewModel == null ||viewModel.Entity==null) { return null; }

            switch (viewModel.Entity.EntityType)
            {
                case EntityType.Group:
                    // A Group-typed entity that is not a Group instance skips the inner switch and
                    // ends with null.
                    if (viewModel.Entity is RENVETIX.ElsaTia.Model.CoreModel.Groups.Group group)
                    {

                        switch (@group.EntryType)
                        {
                            case EntityType.Group:
                            case EntityType.Comment:
                            case EntityType.Quotation:
                            case EntityType.Family:
                            case EntityType.Memo:                            
                                // These entry types, like any entry type not listed, leave the
                                // switch and fall through to the null result.
                                break;
                            case EntityType.Document:
                                return DocumentGroupTemplate;                               
                            case EntityType.Tag:
                                return TagGroupTemplate;                                
                        }
                    }
                    break;
                case EntityType.Document:                   
                    return DocumentTemplate;
                
                case EntityType.Tag:
                    return TagTemplate;                    
                case EntityType.Folder:
                    return FolderTemplate;
                    
            }

            // Nothing assigns template, so every case that did not return earlier ends here with
            // null, for example a Memo entity.
            return template;
        }
    }
}
