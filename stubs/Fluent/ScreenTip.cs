// Stand-in for Fluent.ScreenTip (Fluent ribbon library): the rich tool tip of ribbon controls, here
// a plain WPF tool tip with a title, text, an image, the reason a control is disabled and a help topic.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Fluent
{
	/// <summary>
	/// A tool tip with a title, a text and an image, which also says why its control is disabled.
	/// </summary>
	public class ScreenTip : ToolTip
	{
		/// <summary>Identifies <see cref="Title"/>.</summary>
		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register(nameof(Title), typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies <see cref="Text"/>.</summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register(nameof(Text), typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies <see cref="DisableReason"/>.</summary>
		public static readonly DependencyProperty DisableReasonProperty =
			DependencyProperty.Register(nameof(DisableReason), typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies <see cref="HelpTopic"/>.</summary>
		public static readonly DependencyProperty HelpTopicProperty =
			DependencyProperty.Register(nameof(HelpTopic), typeof(object), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies <see cref="Image"/>.</summary>
		public static readonly DependencyProperty ImageProperty =
			DependencyProperty.Register(nameof(Image), typeof(ImageSource), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>The title, in bold above the text.</summary>
		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		/// <summary>The text.</summary>
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>Why the control is disabled, shown while it is.</summary>
		public string DisableReason
		{
			get { return (string)GetValue(DisableReasonProperty); }
			set { SetValue(DisableReasonProperty, value); }
		}

		/// <summary>The help topic that F1 opens while the tip is shown.</summary>
		public object HelpTopic
		{
			get { return GetValue(HelpTopicProperty); }
			set { SetValue(HelpTopicProperty, value); }
		}

		/// <summary>The image beside the text.</summary>
		public ImageSource Image
		{
			get { return (ImageSource)GetValue(ImageProperty); }
			set { SetValue(ImageProperty, value); }
		}
	}
}
