/*
 * Full text preview that hands its flow-document TextBox to the hooks of
 * PDFTextLocationPreviewControlBase, so the base can fill it with located text and highlights.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System.Windows.Media;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

public partial class PDFTextLocationPreviewControl : PDFTextLocationPreviewControlBase
{
	public PDFTextLocationPreviewControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Unlike the parameterless constructor, this one does not call InitializeComponent itself.
	/// </summary>
	public PDFTextLocationPreviewControl(ProjectUiSession session)
		: base(session)
	{
	}

	protected override void InitializeComponentOverride()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Clearing removes every block of the flow document instead of assigning a string.
	/// </summary>
	protected override void ClearContentsOverride()
	{
		TextBox.Document.Blocks.Clear();
	}

	protected override TextResultBuilder CreateTextResultBuilderOverride(ICommonTextAdaptor source, SolidColorBrush highlight)
	{
		return new TextResultBuilder(TextBox, source, highlight);
	}

	protected override TextResultBuilder CreateTextResultBuilderOverride(ICommonTextAdaptor source, SolidColorBrush highlight, bool showEnvironment, SolidColorBrush locationBackground)
	{
		return new TextResultBuilder(TextBox, source, highlight, showEnvironment, locationBackground);
	}
}
