/*
 * A XAML markup extension that builds a Fluent ScreenTip from its title, text, disable-reason,
 * help-topic and image properties. The UiString values are converted by explicit string casts.
 * Each ProvideValue call returns a new ScreenTip instance, so the tip is not shared between the
 * elements that use the extension.
 */
using System;
using System.Windows.Markup;
using System.Windows.Media;

using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	public class ScreenTipExtension : MarkupExtension {
		public UiString Title { get; set; }
		public UiString Text { get; set; }
		public UiString DisableReason { get; set; }
		public object HelpTopic { get; set; }
		public ImageSource Image { get; set; }

		public ScreenTipExtension() {}

		public ScreenTipExtension(UiString text) {
			this.Text = text;
		}

		public ScreenTipExtension(UiString title, UiString text) {
			this.Title = title;
			this.Text = text;
		}

		public override object ProvideValue(IServiceProvider serviceProvider) {
			return new ScreenTip {
				Title = (string) this.Title,
				Text = (string) this.Text,
				DisableReason = (string) this.DisableReason,
				HelpTopic = this.HelpTopic,
				Image = this.Image
			};
		}
	}
}
