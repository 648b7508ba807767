/*
 * Lookless control whose look comes only from the default style registered for its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public class DocumentView : Control
    {
        static DocumentView()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentView), new FrameworkPropertyMetadata(typeof(DocumentView)));
        }
    }
}
