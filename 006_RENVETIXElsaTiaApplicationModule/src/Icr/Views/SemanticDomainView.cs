/*
 * Lookless control for a semantic domain; its look comes from the default style keyed to this
 * type.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public class SemanticDomainView : Control
    {
        static SemanticDomainView()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SemanticDomainView), new FrameworkPropertyMetadata(typeof(SemanticDomainView)));
        }
    }
}
