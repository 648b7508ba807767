/*
 * A ScrollViewer that does no keyboard scrolling of its own, leaving key presses to its content
 * and to handlers further along the route.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class DocumentViewerHostScrollViewer : ScrollViewer
	{
		#region Constructor

		static DocumentViewerHostScrollViewer()
		{
			// Binds each of these gestures, both plain and with Ctrl+Home and Ctrl+End, to
			// ApplicationCommands.NotACommand for this class, so at class level they map to no
			// command.
			UnregisterClassInputBinding(Key.Up);
			UnregisterClassInputBinding(Key.Down);
			UnregisterClassInputBinding(Key.PageUp);
			UnregisterClassInputBinding(Key.PageDown);

			UnregisterClassInputBinding(Key.Home, ModifierKeys.Control);
			UnregisterClassInputBinding(Key.End, ModifierKeys.Control);
			UnregisterClassInputBinding(Key.Left);
			UnregisterClassInputBinding(Key.Right);
			UnregisterClassInputBinding(Key.Home);
			UnregisterClassInputBinding(Key.End);
		}

		private static void UnregisterClassInputBinding(Key key)
		{
			CommandManager.RegisterClassInputBinding(typeof(DocumentViewerHostScrollViewer),
				new InputBinding(ApplicationCommands.NotACommand, new KeyGesture(key)));
		}

		private static void UnregisterClassInputBinding(Key key, ModifierKeys modifiers)
		{
			CommandManager.RegisterClassInputBinding(typeof(DocumentViewerHostScrollViewer),
				new InputBinding(ApplicationCommands.NotACommand, new KeyGesture(key, modifiers)));
		}

		#endregion Constructor

		#region protected methods

		/// <summary>
		/// Leaving out the base call skips ScrollViewer's own arrow-key and page-key scrolling.
		/// e.Handled stays false, so the event keeps routing.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Do not handle;
		}

		#endregion protected methods
	}
}
