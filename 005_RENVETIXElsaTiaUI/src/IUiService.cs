/*
 * The UI service a window offers: its dispatcher, native and Win32 dialogs whose owner is handed
 * to a callback, modal dialogs with an optional mouse position, progress and work dialogs, print
 * preview, floating windows and task dialogs, plus enabling, disabling and raising the window. Two
 * events cover the web view browser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.View;
using RENVETIX.ElsaTia.UI.Internals;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace RENVETIX.ElsaTia.UI {
	public interface IUiService : IBasicUiService {
		Dispatcher Dispatcher { get; }

		/// <summary>
		/// Runs the callback with a WPF Window and returns its result; the flag, false by default,
		/// asks to hide a progress dialog that is already open.
		/// </summary>
		TResult ShowNativeDialog<TResult>([SuppressMessage("ReSharper", "RedundantAnonymousTypePropertyName")] Func<System.Windows.Window, TResult> action, bool hideExistingProgressDialog = false);
		void ShowNativeDialog(Action<System.Windows.Window> action);

		TResult ShowWin32Dialog<TResult>([SuppressMessage("ReSharper", "RedundantAnonymousTypePropertyName")] Func<IWin32Window, TResult> action);
		void ShowWin32Dialog(Action<IWin32Window> action);

		/// <summary>
		/// Returns a nullable bool, as WPF's Window.ShowDialog does.
		/// </summary>
		bool? ShowDialog(AtlasDialogBase dialog);
		bool? ShowDialog(AtlasDialogBase dialog, Point mousePosition);
		void ShowProgress(IWorkDialog dialog);
		/// <summary>
		/// Creates a work dialog with the given caption and image for work that the caller starts
		/// with IWorkDialog.ExecuteAsynchronously.
		/// </summary>
		IWorkDialog CreateWorkDialog(UiString caption, System.Windows.Media.ImageSource image);
		void ShowDialog(Documents.Printing.View.PrintPreviewDialog dialog);

		void BringToTop();

		void Disable();
		void Enable();

		/// <summary>
		/// Returns the window for a project session, while the application-session overload returns
		/// nothing.
		/// </summary>
		Window OpenFloatingWindow(FloatingWindowContent content, ProjectUiSession session, Window owner = null);
		void OpenFloatingWindow(FloatingWindowContent content, ApplicationUiSession session, Window owner = null);
		void OpenWhatsNewControl(ApplicationUiSession session, bool openForProject);
		int? ShowTaskDialog(UiString title, UiString subtitle, UiString mainInstruction, List<UiString> options, int width = 420);
		/// <summary>
		/// Width defaults to 420 in both overloads; this one adds a footer and a flag for chained
		/// modal behavior.
		/// </summary>
		int? ShowTaskDialog(UiString title, UiString subtitle, UiString mainInstruction, List<UiString> options, object footer, int width = 420, bool isModalBehaviorChained = false);

		event EventHandler<EventArgs> DisableWebviewBrowserHandler;
		event EventHandler<EventArgs> EnableWebviewBrowserHandler;
	}
}
