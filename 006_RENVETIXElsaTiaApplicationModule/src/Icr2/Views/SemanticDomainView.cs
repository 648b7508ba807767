/*
 * Supplies a control whose appearance comes entirely from the theme style keyed to its own type.
 */
using System.Windows.Controls;
using System.Windows;
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

public class SemanticDomainView : Control
{
    static SemanticDomainView()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(SemanticDomainView),
            new FrameworkPropertyMetadata(typeof(SemanticDomainView)));
    }
}
