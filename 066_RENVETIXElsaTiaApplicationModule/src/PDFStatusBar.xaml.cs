/*
 * Code-behind for the PDF status bar. A clicked text box has its whole text selected.
 * TextBoxWithCommand records its text when it gets keyboard focus and runs its bound command on
 * losing focus, but only when the text differs from that snapshot.
 */
using Fluent;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using StatusBar = Fluent.StatusBar;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
	/// <summary>
	/// Interaction logic for PDFStatusBar.xaml
	/// </summary>
	public partial class PDFStatusBar : StatusBar
	{
		public PDFStatusBar()
		{
			InitializeComponent();
		}

		private void TextBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (sender is not TextBox textBox)
			{
				return;
			}

			// The selection is queued on the dispatcher, so it runs after the mouse-down has been
			// handled.
			base.Dispatcher.BeginInvoke(textBox.SelectAll);
		}
	}

	public class TextBoxWithCommand : Fluent.TextBox
	{
		/// <summary>
		/// The command
		/// </summary>
		public static readonly DependencyProperty CommandProperty = ButtonBase.CommandProperty.AddOwner(typeof(TextBoxWithCommand), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// An property defining the command's parameter
		/// </summary>
		public static readonly DependencyProperty CommandParameterProperty = ButtonBase.CommandParameterProperty.AddOwner(typeof(TextBoxWithCommand), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Text at the moment keyboard focus arrived, used to detect an edit when focus leaves.
		/// </summary>
		private string TextWhenGotFocus;

		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		public object CommandParameter
		{
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		private void ExecuteCommand()
		{
			var command = Command;

			if (command is null)
			{
				return;
			}

			var parameter = CommandParameter;
			// The command runs only if it accepts the same parameter that it will receive.
			if (command.CanExecute(parameter))
			{
				command.Execute(parameter);
			}
		}

		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			TextWhenGotFocus = Text;
		}

		protected override void OnLostFocus(RoutedEventArgs e)
		{
			base.OnLostFocus(e);

			// For example, focusing with "5" and leaving with "5" runs nothing, while leaving with
			// "7" runs the command once.
			if (Text != TextWhenGotFocus)
			{
				ExecuteCommand();
			}
		}
	}
}
