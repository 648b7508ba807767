/*
 * A TextBox that carries an optional hint visual and its placement for its style to show.
 * HintChanged keeps HasHint true whenever a hint is set, so a template can show or hide the hint
 * without a null check. The hint defaults to left alignment and vertical centering.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
	/// TextBox with Hint Property that will be shown
	/// if textbox is empty and doesn't have focus.
	/// </summary>
	public class HintTextBox : TextBox
	{
		/// <summary>
		/// Any Visual can serve as the hint, such as a TextBlock; null means there is no hint.
		/// </summary>
		public static readonly DependencyProperty HintProperty;

		/// <summary>
		/// HintChanged drives this value, so a value set directly is overwritten on the next Hint
		/// change.
		/// </summary>
		public static readonly DependencyProperty HasHintProperty;

		public static readonly DependencyProperty HintAlignmentXProperty;

		public static readonly DependencyProperty HintAlignmentYProperty;

		public Visual Hint
		{
			get
			{
					return (Visual)GetValue(HintProperty);
			}
			set
			{
					SetValue(HintProperty, value);
			}
		}

		public bool HasHint
		{
			get
			{
					return (bool)GetValue(HasHintProperty);
			}
			set
			{
					SetValue(HasHintProperty, value);
			}
		}

		public AlignmentX HintAlignmentX
		{
			get
			{
					return (AlignmentX)GetValue(HintAlignmentXProperty);
			}
			set
			{
					SetValue(HintAlignmentXProperty, value);
			}
		}

		public AlignmentY HintAlignmentY
		{
			get
			{
					return (AlignmentY)GetValue(HintAlignmentYProperty);
			}
			set
			{
					SetValue(HintAlignmentYProperty, value);
			}
		}

		static HintTextBox()
		{
			HintProperty = DependencyProperty.Register("Hint", typeof(Visual), typeof(HintTextBox), new PropertyMetadata(null, HintChanged));
			HasHintProperty = DependencyProperty.Register("HasHint", typeof(bool), typeof(HintTextBox), new PropertyMetadata(false));
			HintAlignmentXProperty = DependencyProperty.Register("HintAlignmentX", typeof(AlignmentX), typeof(HintTextBox), new PropertyMetadata(AlignmentX.Left));
			HintAlignmentYProperty = DependencyProperty.Register("HintAlignmentY", typeof(AlignmentY), typeof(HintTextBox), new PropertyMetadata(AlignmentY.Center));
			// Makes the text box look up its default style by its own type instead of by TextBox.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(HintTextBox), new FrameworkPropertyMetadata(typeof(HintTextBox)));
		}

		private static void HintChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HintTextBox hintTextBox = (HintTextBox)d;
			// A null hint gives false, and any visual gives true.
			hintTextBox.HasHint = (e.NewValue != null);
		}
	}
}
