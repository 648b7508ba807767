/*
 * Lists sub-annotations, wrapping each generated item in a new DocumentSubAnnotationItem
 * container.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
    internal class DocumentSubAnnotationsControl : ItemsControl
    {
        #region Overridden static constructor

        static DocumentSubAnnotationsControl()
        {
            // Points the default style key at this type, so the control takes its template from a
            // theme style keyed by DocumentSubAnnotationsControl rather than by ItemsControl.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentSubAnnotationsControl), new FrameworkPropertyMetadata(typeof(DocumentSubAnnotationsControl)));
        }

        #endregion Overridden static constructor

        #region Protected overridden methods
        protected override DependencyObject GetContainerForItemOverride()
        {
            // The item container generator calls this for each item that needs a container.
            return new DocumentSubAnnotationItem();
        }
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
        }
        #endregion Protected overridden methods
    }
}
