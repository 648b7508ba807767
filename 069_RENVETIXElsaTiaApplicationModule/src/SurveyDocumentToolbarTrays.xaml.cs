using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// The toolbar trays of the survey document viewer.
/// </summary>
public partial class SurveyDocumentToolbarTrays : ToolbarTrayCollection
{
	public SurveyDocumentToolbarTrays()
	{
		// InitializeComponent loads the XAML-declared trays into this collection.
		InitializeComponent();
	}
}
