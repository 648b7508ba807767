/*
 * Code-behind whose constructor loads the control's XAML-defined layout through
 * InitializeComponent.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;

public partial class CompleteCellControl
{
    public CompleteCellControl()
    {
        InitializeComponent();
    }
}
