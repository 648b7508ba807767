/*
 * Gives the semantic domain definition control its look solely through the default theme style
 * keyed to its type.
 */
using System.Windows.Controls;
using System.Windows;
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

public class SemanticDomainDefinitionView : Control
{
    static SemanticDomainDefinitionView()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(SemanticDomainDefinitionView),
            new FrameworkPropertyMetadata(typeof(SemanticDomainDefinitionView)));
    }
}
