/*
 * Carries the options for building a ButtonsViewModel: which buttons, modality, per-button content
 * and the default button, with content defaulting to the localized OK, Cancel, Yes and No strings.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Controls;

public class ButtonsConfiguration
{
	public MessageButtons ButtonsType { get; set; }

	public bool IsModal { get; set; } = true;

	public object OKButtonContent { get; set; } = UiStrings.Global__OK.UiString();

	public object CancelButtonContent { get; set; } = UiStrings.Global__Cancel.UiString();

	public object YesButtonContent { get; set; } = UiStrings.Global__Yes.UiString();

	public object NoButtonContent { get; set; } = UiStrings.Global__No.UiString();

	public MessageResult DefaultButton { get; set; } = MessageResult.OK;
  /// <summary>
  /// The ButtonsViewModel constructor copies content and default button but not these tooltips.
  /// </summary>
  public object OKButtonToolTip { get; set; }
  public object CancelButtonToolTip { get; set; }
  public object YesButtonToolTip { get; set; } 
  public object NoButtonToolTip { get; set; }
}
