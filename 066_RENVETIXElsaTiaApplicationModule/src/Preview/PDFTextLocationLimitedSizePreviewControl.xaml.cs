/*
 * Limited-size text preview that supplies its plain TextBox to the hooks of
 * PDFTextLocationPreviewControlBase, which builds the highlighted result text.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System.Windows.Media;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

public partial class PDFTextLocationLimitedSizePreviewControl : PDFTextLocationPreviewControlBase
{
	public PDFTextLocationLimitedSizePreviewControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Unlike the parameterless constructor, this one does not call InitializeComponent itself.
	/// </summary>
	public PDFTextLocationLimitedSizePreviewControl(ProjectUiSession session)
		: base(session)
	{
	}

	protected override void InitializeComponentOverride()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Clears by setting Text to null, since this box holds a plain string.
	/// </summary>
	protected override void ClearContentsOverride()
	{
		TextBox.Text = null;
	}

	/// <summary>
	/// Both builder overloads target the same TextBox and pass the colours through unchanged.
	/// </summary>
	protected override TextResultBuilder CreateTextResultBuilderOverride(ICommonTextAdaptor source, SolidColorBrush highlight)
	{
		return new TextResultBuilder(TextBox, source, highlight);
	}

	protected override TextResultBuilder CreateTextResultBuilderOverride(ICommonTextAdaptor source, SolidColorBrush highlight, bool showEnvironment, SolidColorBrush locationBackground)
	{
		return new TextResultBuilder(TextBox, source, highlight, showEnvironment, locationBackground);
	}
}
