using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
        /// View to be shown with the atls dialog manager.Implement the event handlers since this class relies on views implementing the required events. Can be used as default Content with
        /// the default atls dialog manager OK/Cancel buttons.
	/// </summary>
        public class DialogContentUserControlWithLists : DialogContentUserControl, IDialogContentModel
	{
		/// <summary>
		/// The default of 26 applies only until the constructor copies the current theme value.
		/// </summary>
		public static readonly DependencyProperty LineHeightProperty = DependencyProperty.Register("LineHeight", typeof(double), typeof(DialogContentUserControlWithLists), new PropertyMetadata(26.0));

		public static readonly DependencyProperty LineSpacingProperty = DependencyProperty.Register("LineSpacing", typeof(Thickness), typeof(DialogContentUserControlWithLists), new PropertyMetadata(null));

		public double LineHeight
		{
			get
			{
					return (double)GetValue(LineHeightProperty);
			}
			set
			{
					SetValue(LineHeightProperty, value);
			}
		}

		public Thickness LineSpacing
		{
			get
			{
					return (Thickness)GetValue(LineSpacingProperty);
			}
			set
			{
					SetValue(LineSpacingProperty, value);
			}
		}

		public DialogContentUserControlWithLists()
		{
    ColorThemeManager current = ColorThemeManager.Current;
    LineSpacing = current.LineSpacing;
    LineHeight = current.LineHeight;
    // PropertyChangedEventManager holds these handlers weakly, so the theme object does not keep
    // this control alive. Only changes to LineHeight and LineSpacing are forwarded.
    PropertyChangedEventManager.AddHandler(current, LineHeightChanged, "LineHeight");
    PropertyChangedEventManager.AddHandler(current, LineSpacingChanged, "LineSpacing");
  }

  private void LineSpacingChanged(object sender, PropertyChangedEventArgs e)
  {
    // Reads Current again rather than the sender, so the value always comes from the instance
    // current at that moment.
    LineSpacing = ColorThemeManager.Current.LineSpacing;
  }

  private void LineHeightChanged(object sender, PropertyChangedEventArgs e)
  {
    LineHeight = ColorThemeManager.Current.LineHeight;
  }
	}
}
