using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// The toolbar templates of the survey document viewer.
/// </summary>
public partial class SurveyDocumentToolbarTemplates : DocumentToolbarTemplatesBase
{
	public SurveyDocumentToolbarTemplates()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The host-taking overload passes the host to the base before the XAML loads, so bindings can
	/// resolve against it.
	/// </summary>
	public SurveyDocumentToolbarTemplates(DocumentViewerHost host) : base(host)
	{
		InitializeComponent();
	}
}
