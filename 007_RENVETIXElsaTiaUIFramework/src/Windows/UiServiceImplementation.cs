using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.NewsFeedPopup;
using RENVETIX.ElsaTia.UI.Documents.Printing.View;
using RENVETIX.ElsaTia.UI.Internals;
using RENVETIX.ElsaTia.UI.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using WinForms = System.Windows.Forms;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;

namespace RENVETIX.ElsaTia.UI.Framework.Windows
{
    internal sealed class UiServiceImplementation : IUiService, IBasicUiService
    {
        #region Private-Inner-Classes

        /// <summary>
        /// <para>Helper class needed to provide a <see cref="WinForms.IWin32Window"/> to
        /// embedded dialogs, which only work properly if they know who is their daddy.</para>
        /// </summary>
        private class Win32WindowWrapper : WinForms.IWin32Window
        {
            #region Public-Properties

            public IntPtr Handle { get; }

            #endregion

            #region Public-Methods

            public Win32WindowWrapper(IntPtr handle)
            {
                Handle = handle;
            }

            #endregion
        }

        #endregion

        #region DLL-Invokes

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        /// <summary>
        /// Switches a window's native enabled state. Setting WS_DISABLED and calling EnableWindow
        /// blocks mouse and keyboard input. A null window is ignored.
        /// </summary>
        private static void SetNativeEnabled(Window window, bool enabled)
        {
            if (window == null) return;

            // The handle is zero if the window has no native window yet. Both style calls are then
            // made against that handle.
            var hwnd = new WindowInteropHelper(window).Handle;

            const int GWL_STYLE = -16;
            const int WS_DISABLED = 0x08000000;         // Window does not accept user input
            const int WS_MAXIMIZEBOX = 0x00010000;      // Window has a maximize button

            // Retrieve current style
            int style = UiServiceImplementation.GetWindowLong(hwnd, GWL_STYLE);

            // The maximize box is removed while the window is disabled and restored when it is
            // enabled again. Enabling a window always turns the maximize box on, whatever its
            // style was before.
            if (enabled)
            {
                style |= WS_MAXIMIZEBOX;
                style &= ~WS_DISABLED;
            }
            else
            {
                style &= ~WS_MAXIMIZEBOX;
                style |= WS_DISABLED;
            }

            // Apply the updated style
            UiServiceImplementation.SetWindowLong(hwnd, GWL_STYLE, style);
            // The style bit alone does not update the system's enabled state, so EnableWindow is
            // called as well.
            EnableWindow(hwnd, enabled);
        }

        #endregion

        #region Fields

        private Window _Window;
        private ApplicationUiSession _ApplicationSession;

        private ProjectUiSession _ProjectSession;

        #endregion

        #region Properties

        /// <summary>
        /// The Window where this UiService is running
        /// </summary>
        internal Window Window
        {
            get => _Window;
            // Moves the Closed subscription from the old window to the new one. Assigning the same
            // window again is a no-op, so the handler is never attached twice.
            set
            {
                if(_Window == value)
                {
                    return;
                }

                if(_Window != null)
                {
                    _Window.Closed -= OnWindowClosed;
                }
                if(value != null)
                {
                    value.Closed += OnWindowClosed;
                }

                _Window = value;
            }
        }

        public ProgressDialogHub DialogHub { get; }

        internal ApplicationUiSession ApplicationSession { get => _ApplicationSession; set => _ApplicationSession = value; }

        /// <summary>
        /// The session of the window where this UiService is running
        /// </summary>
        internal ProjectUiSession ProjectSession
        {
            get => _ProjectSession;
            set
            {
                // The session registers this service only when it changes, so assigning the same
                // session again does not register twice. The previous session is not told of the
                // change.
                if(_ProjectSession != value)
                {
                    value?.RegisterUiService(this);
                }

                _ProjectSession = value;
            }
        }

        #endregion

        #region Constructor

        internal UiServiceImplementation(Window window, ProjectUiSession session)
        {
            window.RequiresNotNull(nameof(window));

            // Window and ProjectSession are set before the hub is created, because the hub takes
            // both at construction.
            Window = window;
            ProjectSession = session;
            DialogHub = new ProgressDialogHub(Window, ProjectSession);
        }

        #endregion

        #region Event-Handlers

        /// <summary>
        /// Clears the window reference when it closes. Afterwards Disable, Enable and BringToTop do
        /// nothing, and dialogs get no owner.
        /// </summary>
        private void OnWindowClosed(object sender, EventArgs e)
        {
            Window = null;
        }

        #region DisableProjectWindows()

        /// <summary>
        /// <para>
        /// Optionally disables all the other windows in the current application session.
        /// This is used to minimize access to the model that may yield to havoc when used
        /// at an inopportune time.
        /// </para>
        /// </summary>
        internal void DisableProjectWindows()
        {
            // A project session takes precedence. The application session is used only when there
            // is no project session, never both.
            if(ProjectSession != null)
            {
                ProjectSession.DisableWindows();
                return;
            }

            if(ApplicationSession != null)
            {
                ApplicationSession.DisableWindows();
            }
        }

        #endregion

        #region EnableProjectWindows()

        ///<summary>
        /// <para>
        /// Renables all the disabled windows that could have been disabled using 
        /// <see cref="DisableProjectWindows"/> method.
        /// </para>
        /// </summary>
        internal void EnableProjectWindows()
        {
            // This mirrors DisableProjectWindows and must use the same session choice, so the
            // windows disabled there are the ones re-enabled here.
            if(ProjectSession != null)
            {
                ProjectSession.EnableWindows();
                return;
            }

            if(ApplicationSession != null)
            {
                ApplicationSession.EnableWindows();
            }
        }

        #endregion

        #region Disable()

        ///<summary>
        /// <para>
        /// Disables all the windows owned by this session. This is used to block any user
        /// input to the session.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// It is important to note that most of the dialogs owned by this session may be 
        /// hidden by the main window. To bring them back use <see cref="BringToTop"/> 
        /// method.
        /// </para>
        /// </remarks>
        ///  <seealso cref="BringToTop()"/>
        public void Disable()
        {
            SetNativeEnabled(Window, false);
        }

        #endregion

        #region Enable()

        ///<summary>
        /// <para>
        /// Reenables the windows owned by this session after calling <see cref="Disable"/>
        /// method.
        /// </para>
        /// </summary>
        ///  <seealso cref="Disable()"/>
        public void Enable()
        {
            SetNativeEnabled(Window, true);
        }

        #endregion

        /// <see cref="IUiService.Dispatcher"/>
        public Dispatcher Dispatcher => ApplicationSession?.Dispatcher ?? Window?.Dispatcher;

        #region ShowNativeDialog<TResult>(Func<System.Windows.Window, TResult> action)

        /// <see cref="IUiService.ShowNativeDialog{TResult}(Func{Window, TResult})"/>
        public TResult ShowNativeDialog<TResult>(Func<Window, TResult> action, bool hideExistingProgressDialog = false)
        {
            action.RequiresNotNull("action");

            // Application.Current.MainWindow is temporarily pointed at this service's window, so
            // dialogs that default to the main window as owner attach here. The finally block
            // restores the previous main window even if the action throws.
            Window mainWindow = Application.Current.MainWindow;
            try
            {
                // The progress dialog is hidden first, so it does not cover the native dialog or
                // take its input.
                if (hideExistingProgressDialog)
                {
                    // hide the progress dialog if it is currently visible
                    DialogHub?.HideCurrentProgressDialog();
                }

                // When the window is null, the current main window stays in place and the action
                // receives null.
                if(Window != null)
                    Application.Current.MainWindow = Window;

                return action(Window);
            }
            finally
            {
                Application.Current.MainWindow = mainWindow;
            }
        }

        #endregion

        #region ShowNativeDialog(Action<System.Windows.Window> action)

        /// <see cref="IUiService.ShowNativeDialog(Action{Window})"/>
        public void ShowNativeDialog(Action<Window> action)
        {
            action.RequiresNotNull("action");

            Window mainWindow = Application.Current.MainWindow;
            try
            {
                if(Window != null)
                    Application.Current.MainWindow = Window;

                action(Window);
            }
            finally
            {
                Application.Current.MainWindow = mainWindow;
            }
        }

        #endregion

        #region ShowWin32Dialog<TResult>(Func<System.Windows.Forms.IWin32Window, TResult> action)

        /// <see cref="IUiService.ShowWin32Dialog{TResult}(Func{WinForms.IWin32Window, TResult})"/>
        public TResult ShowWin32Dialog<TResult>(Func<WinForms.IWin32Window, TResult> action)
        {
            action.RequiresNotNull("action");

            // A null Window gives a zero handle, so the Windows Forms dialog gets no real owner.
            return action(new Win32WindowWrapper(Window == null ? IntPtr.Zero : (new WindowInteropHelper(Window)).Handle));
        }

        #endregion

        #region ShowWin32Dialog(Action<System.Windows.Forms.IWin32Window> action)

        /// <see cref="IUiService.ShowWin32Dialog(Action{WinForms.IWin32Window})"/>
        public void ShowWin32Dialog(Action<WinForms.IWin32Window> action)
        {
            action.RequiresNotNull("action");

            action(new Win32WindowWrapper(Window == null ? IntPtr.Zero : (new WindowInteropHelper(Window)).Handle));
        }

        #endregion

        #region ShowDialog(AtlasDialogBase dialog)

        public bool? ShowDialog(AtlasDialogBase dialog)
        {
            dialog.RequiresNotNull(nameof(dialog));
            return DialogHub.ShowDialog(dialog, new Point(-1, -1), Window, ApplicationSession, ProjectSession);
        }

        #endregion

        #region ShowDialog(AtlasDialogBase dialog, Point mousePosition)

        /// <see cref="IUiService.ShowDialog(AtlasDialogBase, Point)"/>
        public bool? ShowDialog(AtlasDialogBase dialog, Point mousePosition)
        {
            dialog.RequiresNotNull(nameof(dialog));
            return AtlasDialogBase.ShowDialog(dialog, mousePosition, Window, ApplicationSession, ProjectSession);
        }

        #endregion

        #region ShowProgress(IWorkDialog workDialog)

        /// <see cref="IUiService.ShowProgress(IWorkDialog)"/>
        public void ShowProgress(IWorkDialog workDialog)
        {
            // Only AtlasProgressDialog instances are shown; other IWorkDialog implementations are
            // ignored. The other project windows are disabled before showing, and
            // EnableProjectWindows is handed to the hub so it can re-enable them.
            if (workDialog is AtlasProgressDialog atlasProgressDialog)
            {
                DisableProjectWindows();
                DialogHub.ShowProgress(atlasProgressDialog, Window, EnableProjectWindows, true);
            }
        }

        #endregion

        #region CreateWorkDialog(UiString caption, ImageSource image)

        /// <see cref="IUiService.CreateWorkDialog(UiString, System.Windows.Media.ImageSource)"/>
        public IWorkDialog CreateWorkDialog(UiString caption, System.Windows.Media.ImageSource image)
        {
            // Like Progress: the dialog is the work's client and is not shown here. Whether this
            // window's session is closed is handed to it as the owner-closed check.
            AtlasProgressDialog progressDialog = new AtlasProgressDialog((string)caption, string.Empty, false, IsSessionClosed);
            progressDialog.Icon = image;
            return progressDialog;
        }

        #endregion

        #region ShowDialog(PrintPreviewDialog dialog)

        /// <see cref="IUiService.ShowDialog(PrintPreviewDialog)"/>
        public void ShowDialog(PrintPreviewDialog dialog)
        {
            PrintPreviewDialog.ShowDialog(dialog, ApplicationSession, Window);
        }

        #endregion

        #region BringToTop()

        ///<summary>
        /// <para>Brings up all the windows from the current session being them:</para>
        /// <list type="number">
        /// <item>
        /// <description>Main Window</description>
        /// </item>
        /// <item>
        /// <description>Ounce-windows</description>
        /// </item>
        /// <item>
        /// <description>Modal dialogs</description>
        /// </item>
        /// </list> 
        /// </summary>
        /// <seealso cref="Disable"/>
        public void BringToTop()
        {
            if (Window == null)
                return;

            // A minimized window would not come forward on Activate, so it is restored first.
            if (Window.WindowState == WindowState.Minimized)
                Window.WindowState = WindowState.Normal;

            Window.Activate();
            // Setting Topmost on and then straight off raises the window above others without
            // leaving it pinned on top.
            Window.Topmost = true;
            Window.Topmost = false;

            Window.TryToSetFocus();
        }

        #endregion

        #region OpenFloatingWindow(FloatingWindowContent content, ProjectUiSession session)

        ///<summary>
        /// <para>Opens a new floating window and displays the provided content.</para>
        /// </summary>
        public Window OpenFloatingWindow(FloatingWindowContent content, ProjectUiSession session, Window owner)
        {
            content.RequiresNotNull(nameof(content));
            session.RequiresNotNull(nameof(session));

            return FloatingWindow.OpenWindow(content, session, owner);
        }

        #endregion

        #region OpenFloatingWindow(FloatingWindowContent content, ApplicationUiSession session)

        public void OpenFloatingWindow(FloatingWindowContent content, ApplicationUiSession session, Window owner)
        {
            content.RequiresNotNull(nameof(content));
            session.RequiresNotNull(nameof(session));

            FloatingWindow.OpenWindow(content, session, owner);
        }

        public void OpenWhatsNewControl(ApplicationUiSession session, bool openForProject)
        {
            NewsFeedPopupHelper.OpenWhatsNew(session, Window, this, openForProject);
        }

        #endregion

        #region ShowTaskDialog(...)

        ///<summary>
        /// <para>
        /// Shows a customized dialog with different options fully defined by user.
        /// </para>
        /// <para>
        /// That dialog returns as result the index of the selected option, being the minimum allowed
        /// value of 1 and the maximum equal to the number of provided options.
        /// </para>
        /// <para>
        /// If no option was been chosen then -1 is returned.
        /// </para>        
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since every option may contains line-breaks, then "vertical slider height" should be considered
        /// in order to allow auto-scrolling.
        /// </para>
        /// <para>
        /// Here] "height" stands for the height of the content displayed inside a single option, than is,
        /// content displayed between header and footer.
        /// </para>
        /// </remarks>
        /// <returns>
        /// Returns the index of the selected option, what means that it returns 1 if the first option was
        /// selected, 2 if the second option was selected, 3 if the third option was selected and, so on.
        /// </returns>
        public int? ShowTaskDialog(UiString title, UiString subtitle, UiString mainInstruction, List<UiString> options, int width)
        {
            // SelectedOption is zero-based, and the +1 below makes the result 1-based. For
            // example, picking the second option returns 2.
            var taskDialogViewModel = new TaskDialogViewModel(options);
            var dialog = AtlasDialog.AtlasTaskDialog(taskDialogViewModel, title, mainInstruction, subtitle);
            dialog.Width = width;
            var result = ShowDialog(dialog);
            // A dialog closed without a result returns -1 instead of null, although the return
            // type is nullable.
            if(result == null)
            {
                return -1;
            }

            return (taskDialogViewModel.SelectedOption + 1);
        }

        ///<summary>
        /// <para>
        /// Shows a customized dialog with different options fully defined by user.
        /// </para>
        /// <para>
        /// That dialog returns as result the index of the selected option, being the minimum allowed
        /// value of 1 and the maximum equal to the number of provided options.
        /// </para>
        /// <para>
        /// If no option was been chosen then -1 is returned.
        /// </para>        
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since every option may contains line-breaks, then "vertical slider height" should be considered
        /// in order to allow auto-scrolling.
        /// </para>
        /// <para>
        /// Here] "height" stands for the height of the content displayed inside a single option, than is,
        /// content displayed between header and footer.
        /// </para>
        /// </remarks>
        /// <returns>
        /// Returns the index of the selected option, what means that it returns 1 if the first option was
        /// selected, 2 if the second option was selected, 3 if the third option was selected and, so on.
        /// </returns>
        public int? ShowTaskDialog(UiString title, UiString subtitle, UiString mainInstruction, List<UiString> options, object footer, int width, bool isModalBehaviorChained = false)
        {
            var taskDialogViewModel = new TaskDialogViewModel(options);
            var dialog = AtlasDialog.AtlasTaskDialog(taskDialogViewModel, title, mainInstruction, subtitle, footer);
            dialog.IsModalBehaviorChained = isModalBehaviorChained;
            dialog.Width = width;
            var result = ShowDialog(dialog);
            if(result == null)
            {
                return -1;
            }

            return (taskDialogViewModel.SelectedOption + 1);
        }

        #endregion

        #region Inform(...)
        /// <summary>
        ///   Informs the user about something.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Inform(UiString text, UiString caption)
        {
            return Inform(text, caption, MessageButtons.Ok, MessageResult.Ok);
        }

        /// <summary>
        ///   Informs the user about something.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Inform(UiString text, UiString caption, MessageButtons buttons)
        {
            return Inform(text, caption, buttons, MessageResult.CloseButton);
        }

        /// <summary>
        ///   Informs the user about something.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <param name="defaultResult">
        ///   The default return value.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Inform(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
        {
            // The custom box is preferred. If showing it throws InvalidOperationException, a plain
            // system MessageBox with only OK is shown instead, and Ok is returned whatever buttons
            // were requested.
            try
            {
                var dialog = AtlasDialog.AtlasMessageBox(caption, text, buttons, defaultResult);
                dialog.DialogImage = IconLoader.GetImageSource(Size.Size48X48, StringExtensions.NlsNeutral("UI/Common/Information"));
                dialog.Width = DetermineMessageBoxWidth(text);
                ShowDialog(dialog);
                return dialog.Result;
            }
            catch(InvalidOperationException)
            {
                MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Information);
                return MessageResult.Ok;
            }
        }
        #endregion

        #region Warn(...)
        /// <summary>
        ///   Warns the user about something.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Warn(UiString text, UiString caption)
        {
            return Warn(text, caption, MessageButtons.Ok, MessageResult.Ok);
        }

        /// <summary>
        ///   Warns the user about something.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Warn(UiString text, UiString caption, MessageButtons buttons)
        {
            return Warn(text, caption, buttons, MessageResult.CloseButton);
        }

        /// <summary>
        ///   Warns the user about something.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <param name="defaultResult">
        ///   The default return value.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Warn(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
        {
            try
            {
                var dialog = AtlasDialog.AtlasMessageBox(caption, text, buttons, defaultResult);
                dialog.DialogImage = IconLoader.GetImageSource(Size.Size48X48, StringExtensions.NlsNeutral("UI/Common/Warning"));
                dialog.Width = DetermineMessageBoxWidth(text);
                ShowDialog(dialog);
                return dialog.Result;
            }
            catch(InvalidOperationException)
            {
                MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                return MessageResult.Ok;
            }
        }
        #endregion

        #region Ask(...)

        /// <summary>
        ///   Asks the user a question.
        /// </summary>
        /// <param name="text">
        ///   The question to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Ask(UiString text, UiString caption)
        {
            return Ask(text, caption, MessageButtons.YesNoAndCancel, MessageResult.Yes);
        }

        /// <summary>
        ///   Asks the user a question.
        /// </summary>
        /// <param name="text">
        ///   The question to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Ask(UiString text, UiString caption, MessageButtons buttons)
        {
            return Ask(text, caption, buttons, MessageResult.Ok);
        }

        /// <summary>
        ///   Asks the user a question.
        /// </summary>
        /// <param name="text">
        ///   The question to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <param name="defaultResult">
        ///   The default return value.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Ask(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
        {
            try
            {
                var dialog = AtlasDialog.AtlasMessageBox(caption, text, buttons, defaultResult);
                dialog.DialogImage = IconLoader.GetImageSource(Size.Size48X48, StringExtensions.NlsNeutral("UI/Common/Question"));
                dialog.Width = DetermineMessageBoxWidth(text);
                ShowDialog(dialog);
                return dialog.Result;
            }
            catch(InvalidOperationException)
            {
                MessageBoxButton messageBoxButton = MessageBoxButton.OK;
                switch(buttons)
                {
                    case MessageButtons.YesAndNo:
                        messageBoxButton = MessageBoxButton.YesNo;
                        break;

                    case MessageButtons.OkAndCancel:
                        messageBoxButton = MessageBoxButton.OKCancel;
                        break;

                    case MessageButtons.YesNoAndCancel:
                        messageBoxButton = MessageBoxButton.YesNoCancel;
                        break;
                }

                MessageBoxResult messageBoxResult = MessageBox.Show(text, caption, messageBoxButton);

                switch(messageBoxResult)
                {
                    case MessageBoxResult.OK:
                        return MessageResult.Ok;

                    case MessageBoxResult.Yes:
                        return MessageResult.Yes;

                    case MessageBoxResult.No:
                        return MessageResult.No;

                    // Closing the system box with X reports Cancel.
                    case MessageBoxResult.Cancel:       // X (closed via mouse click)
                        return MessageResult.Cancel;
                }

                // fall back
                return MessageResult.Cancel;
            }
        }
        #endregion

        #region Error(...)

        /// <summary>
        ///   Displays an error message to the user.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Error(UiString text, UiString caption)
        {
            return Error(text, caption, MessageButtons.Ok, MessageResult.Ok);
        }

        /// <summary>
        ///   Displays an error message to the user.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Error(UiString text, UiString caption, MessageButtons buttons)
        {
            return Error(text, caption, buttons, MessageResult.CloseButton);
        }

        /// <summary>
        ///   Displays an error message to the user.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="caption">
        ///   The caption of the dialog.
        /// </param>
        /// <param name="buttons">
        ///   The buttons to display.
        /// </param>
        /// <param name="defaultResult">
        ///   The default return value.
        /// </param>
        /// <returns>
        ///   Check the <see cref="MessageResult" /> type for values to return.
        /// </returns>
        public MessageResult Error(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
        {
            try
            {
                var dialog = AtlasDialog.AtlasMessageBox(caption, text, buttons, defaultResult);
                dialog.DialogImage = IconLoader.GetImageSource(Size.Size48X48, StringExtensions.NlsNeutral("UI/Common/Error"));
                dialog.Width = DetermineMessageBoxWidth(text);
                ShowDialog(dialog);
                return dialog.Result;
            }
            catch(InvalidOperationException)
            {
                MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                return MessageResult.Ok;
            }
        }
        #endregion

        #region Notify(...)
        /// <summary>
        ///   Displays a notification message to the user.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        public void Notify(UiString text)
        {
            Notify(text, NotificationDuration.Standard);
        }

        /// <summary>
        /// Picks a message box width from the text length. 74 characters give 360, and 75 or more
        /// give 460.
        /// </summary>
        private int DetermineMessageBoxWidth(string message)
        {
            if(message.Length < 75)
            {
                return 360;
            }

            return 460;
        }

        /// <summary>
        ///   Displays a notification message to the user.
        /// </summary>
        /// <param name="text">
        ///   The text to display.
        /// </param>
        /// <param name="duration">
        ///   Defines how long the notification should be displayed.
        /// </param>
        public void Notify(UiString text, NotificationDuration duration)
        {
            AtlasNotificationDialog.Show(text, duration, Window);
        }
        #endregion

        #region Progress(nnn)
        /// <summary>
        ///   Displays a non-cancelable progress window.
        /// </summary>
        /// <param name="title">
        ///   The title of the dialog.
        /// </param>
        /// <param name="description">
        ///   The description (or the 'main instruction' text) to display.
        /// </param>
        /// <returns>
        ///   A work dialog to interact with.
        /// </returns>
        public IWorkDialog Progress(string title, string description)
        {
            return Progress(title, description, false, 0, 0, 0);
        }

        /// <summary>
        ///   Displays a progress window.
        /// </summary>
        /// <param name="title">
        ///   The title of the dialog.
        /// </param>
        /// <param name="description">
        ///   The description (or the 'main instruction' text) to display.
        /// </param>
        /// <param name="cancelable">
        ///   True if the dialog should have a 'cancel' button.
        /// </param>
        /// <returns>
        ///   A work dialog to interact with.
        /// </returns>
        public IWorkDialog Progress(string title, string description, bool cancelable)
        {
            return Progress(title, description, cancelable, 0, 0, 0);
        }

        /// <summary>
        ///   Displays a progress window.
        /// </summary>
        /// <param name="title">
        ///   The title of the dialog.
        /// </param>
        /// <param name="description">
        ///   The description (or the 'main instruction' text) to display.
        /// </param>
        /// <param name="cancelable">
        ///   True if the dialog should have a 'cancel' button.
        /// </param>
        /// <param name="min">
        ///   The minimum value for the progressbar.
        /// </param>
        /// <param name="max">
        ///   The maximum value for the progress bar.
        /// </param>
        /// <param name="value">
        ///   The initial value for the progess bar.
        /// </param>
        /// <returns>
        ///   A work dialog to interact with.
        /// </returns>
        public IWorkDialog Progress(string title, string description, bool cancelable, int min, int max, int value)
        {
            IWorkDialog progressDialog = new AtlasProgressDialog(title, description, cancelable, null);
            // The bar is shown and set only when max is above zero. The overloads without a range
            // pass zeros, so they leave the dialog's default progress settings.
            if(max > 0)
            {
                progressDialog.IsProgressVisible = max > 0;
                progressDialog.SetProgress(min, max, value);
            }
            return progressDialog;
        }
        #endregion

        #region ExecuteWork(nnn)

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(isCancelable, undoTitle, undoTitle, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>        
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(telemetryKey, isCancelable, undoTitle, undoTitle, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog and Messages. If you don't want a  progress  dialog  caption  to  be
        /// displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(isCancelable, undoTitle, caption, UiStrings.Global__Saving_Work.UiString(), action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>     
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog and Messages. If you don't want a  progress  dialog  caption  to  be
        /// displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, UiStrings.Global__Saving_Work.UiString(), action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog and Messages. If you don't want a  progress  dialog  caption  to  be
        /// displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="savingChangesText">
        /// <para>
        /// The text shown when changes are getting saved and setting the UI into a listening state after receiving a new model and unit of work.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(null, isCancelable, undoTitle, caption, savingChangesText, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>        
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog and Messages. If you don't want a  progress  dialog  caption  to  be
        /// displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="savingChangesText">
        /// <para>
        /// The text shown when changes are getting saved and setting the UI into a listening state after receiving a new model and unit of work.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            // The caption doubles as the success notification. A blank or whitespace caption turns
            // off both the success notification and the error report.
            UiString successMessage = string.IsNullOrWhiteSpace(caption) ? UiString.Null : caption;
            // Cancel notification is always off on this path.
            UiString cancelMessage = UiString.Null; 
            // The error text is built from the caption. Only its non-null value matters below,
            // because a non-null value is what enables exception reporting.
            UiString errorMessage = string.IsNullOrWhiteSpace(caption) ? UiString.Null : UiStringExtensions.UiString(string.Format(UiStrings.UiServiceImplementation_Win32WindowWrapper__Error〳Colon〵_〳0〵, caption));

            return ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, savingChangesText, successMessage, cancelMessage, errorMessage, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="savingChangesText">
        /// <para>
        /// The text shown when changes are getting saved and setting the UI into a listening state after receiving a new model and unit of work.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog if the execution was successful.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated canceled message that is shown in the notification dialog if the operation was canceled.
        /// </para>
        /// </param>
        /// <param name="errorMessage">
        /// <para>
        /// If set, the exception of a failed execution is reported.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText, UiString successMessage,
                                         UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(null, isCancelable, undoTitle, caption, savingChangesText, successMessage, cancelMessage, errorMessage, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="savingChangesText">
        /// <para>
        /// The text shown when changes are getting saved and setting the UI into a listening state after receiving a new model and unit of work.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog if the execution was successful.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated canceled message that is shown in the notification dialog if the operation was canceled.
        /// </para>
        /// </param>
        /// <param name="errorMessage">
        /// <para>
        /// If set, the exception of a failed execution is reported.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText,
                                         UiString successMessage, UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            Action<IWorker, WorkUnit> onSuccessAction = null;
            Action<IWorker> onCancelAction = null;
            Action<IWorker, Exception> onFailAction = null;

            // A callback is created only for messages whose value is non-null. Null leaves the
            // matching hub callback unchanged.
            if(successMessage.Value != null)
            {
                onSuccessAction = (IWorker w, WorkUnit wu) =>
                {
                    Notify(successMessage, NotificationDuration.Standard);
                };
            }

            if(cancelMessage.Value != null)
            {
                onCancelAction = (IWorker w) =>
                {
                    Notify(cancelMessage, NotificationDuration.Important);
                };
            }

            if(errorMessage.Value != null)
            {
                onFailAction = (IWorker w, Exception e) =>
                {
                    // The failure callback reports the exception itself. The error message text
                    // only switches reporting on and is not shown.
                    ExceptionReporter.ReportException(e);
                };
            }

            return ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, savingChangesText, onSuccessAction, onCancelAction, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog if the execution was successful.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated canceled message that is shown in the notification dialog if the operation was canceled.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, Action<IWorker, Exception> onFailAction,
                                                     Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(null, isCancelable, caption, successMessage, cancelMessage, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog if the execution was successful.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated canceled message that is shown in the notification dialog if the operation was canceled.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, Action<IWorker, Exception> onFailAction,
                                         Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            Action<IWorker, WorkUnit> onSuccessAction = null;
            if(successMessage.Value != null)
            {
                onSuccessAction = (IWorker w, WorkUnit wu) =>
                {
                    Notify(successMessage, NotificationDuration.Standard);
                };
            }

            Action<IWorker> onCancelAction = null;
            if(cancelMessage.Value != null)
            {
                onCancelAction = (IWorker w) =>
                {
                    Notify(cancelMessage, NotificationDuration.Important);
                };
            }

            // The caption is passed as both undo title and caption, and the success message goes
            // into the saving-changes text slot. Callers of this overload therefore see their
            // success message while changes are saved.
            return ExecuteWork(telemetryKey, isCancelable, caption, caption, successMessage, onSuccessAction, onCancelAction, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="savingChangesText">
        /// <para>
        /// The text shown when changes are getting saved and setting the UI into a listening state after receiving a new model and unit of work.
        /// </para>
        /// </param>
        /// <param name="onSuccessAction">
        /// <para>
        /// Operation that is called after the given work succeeded. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onCancelAction">
        /// <para>
        /// Operation that is called after the given work is canceled. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText, Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
                                         Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWork(null, isCancelable, undoTitle, caption, savingChangesText, onSuccessAction, onCancelAction, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That
        /// means that both UI an Model must run in different threads and that any access to 
        /// objects under the UI-Thread and objects under the Model-Thread must be 
        /// synchronized. 
        /// </para>
        /// <para>
        /// At any case since most of the functions executed ever occurring under a work unit
        /// should triggered events, notifications and model changed than are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is under the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="undoTitle">
        /// The title of the provided work (what the provided action does). This text is used
        /// regardless the work succeeded or not to be appended to <i>Undo</i> or <i>Redo</i>.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="savingChangesText">
        /// <para>
        /// The text shown when changes are getting saved and setting the UI into a listening state after receiving a new model and unit of work.
        /// </para>
        /// </param>
        /// <param name="onSuccessAction">
        /// <para>
        /// Operation that is called after the given work succeeded. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onCancelAction">
        /// <para>
        /// Operation that is called after the given work is canceled. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked
        /// from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText, Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
                                         Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            // Runs the work through WorkUnit.ExecuteWork with a progress dialog, locking the other
            // windows while it runs. It returns the work unit handed to the action, or null if the
            // action has not been invoked.
            action.RequiresNotNull(nameof(action));

            // An automatic save is requested first. Its failure is swallowed, so saving problems
            // never stop the requested work.
            try
            {
                ProjectSession?.RequestAutoSave();
            }
            catch(Exception)
            {
            }

            // The focused element is captured before the progress dialog takes focus and restored
            // at the end.
            var focusElement = Keyboard.FocusedElement as UIElement;
            AsyncWorkUnit workUnit = null;
            var progressDialog = Progress(caption, UiString.Null, isCancelable);

            // The hub callbacks are assigned only when non-null. Otherwise the hub keeps whatever
            // handler it already holds, so null does not clear one.
            if(onSuccessAction != null)
                DialogHub.OnSuccessAction = onSuccessAction;

            if(onCancelAction != null)
                DialogHub.OnCancelAction = onCancelAction;

            if(onFailAction != null)
                DialogHub.OnFailAction = onFailAction;

            var parameters = new WorkUnit.AsyncExecuteParameters(ApplicationSession, undoTitle, telemetryKey, progressDialog);

            // Integrity results are reset before the work and checked after it, so the check
            // reports only what this work produced.
            ProjectSession?.ResetAutomaticIntegrityCheckResults();

            // Sanity-check failures throw only when there is no project session.
            parameters.ThrowExceptionIfSanityCheckFails = ProjectSession == null;
            parameters.CompleteWorkText = savingChangesText;

            // A silent dialog leaves the other windows enabled. The same WorkSilently flag is
            // passed to ShowProgress below, which keeps disabling and re-enabling paired.
            if(!progressDialog.WorkSilently)
            {
                DisableProjectWindows();
            }

            WorkUnit.ExecuteWork(parameters,
                                 (wu) =>
                                 {
                                     // The work unit is captured from inside the delegate, because
                                     // WorkUnit.ExecuteWork does not return it here.
                                     workUnit = wu;
                                     return action.Invoke(wu);
                                 });

            DialogHub.ShowProgress(progressDialog, Window, EnableProjectWindows, progressDialog.WorkSilently == false);

            ProjectSession?.CheckAutomaticIntegrityCheckResults(this);

            // The null-conditional call covers a focus element that was not a UIElement.
            focusElement?.TryToSetFocus();

            return workUnit;
        }        

        #endregion

        #region ExecuteWork(nnn) 'transactionless'

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWorkTransactionless(null, isCancelable, caption, UiString.Null, UiString.Null, UiString.Null, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog after successful execution. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated cancel message that is shown in the notification dialog after a canceled operation. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="errorMessage">
        /// <para>
        /// If set, the exception of an erroneous operation is reported. Leave null not to have it reported.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWorkTransactionless(null, isCancelable, caption, successMessage, cancelMessage, errorMessage, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog after successful execution. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated cancel message that is shown in the notification dialog after a canceled operation. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="errorMessage">
        /// <para>
        /// If set, the exception of an erroneous operation is reported. Leave null not to have it reported.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey, bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            Action<IWorker, WorkUnit> onSuccessAction = null;
            if(successMessage.Value != null)
            {
                onSuccessAction = (IWorker w, WorkUnit wu) =>
                {
                    Notify(successMessage, NotificationDuration.Standard);
                };
            }

            Action<IWorker> onCancelAction = null;
            if(cancelMessage.Value != null)
            {
                onCancelAction = (IWorker w) =>
                {
                    Notify(cancelMessage, NotificationDuration.Important);
                };
            }

            Action<IWorker, Exception> onFailAction = null;
            if(errorMessage.Value != null)
            {
                onFailAction = (IWorker w, Exception e) =>
                {
                    ExceptionReporter.ReportException(e);
                };
            }

            return ExecuteWorkTransactionless(telemetryKey, isCancelable, caption, onSuccessAction, onCancelAction, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog after successful execution. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated cancel message that is shown in the notification dialog after a canceled operation. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, Action<IWorker, Exception> onFailAction,
                                                        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWorkTransactionless(null, isCancelable, caption, successMessage, cancelMessage, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>        
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="successMessage">
        /// <para>
        /// The generated success message that is shown in the notification dialog after successful execution. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="cancelMessage">
        /// <para>
        /// The generated cancel message that is shown in the notification dialog after a canceled operation. Leave null not to have a message shown.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey, bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, Action<IWorker, Exception> onFailAction,
                                                        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            action.RequiresNotNull(nameof(action));

            Action<IWorker, WorkUnit> onSuccessAction = null;
            if(successMessage.Value != null)
            {
                onSuccessAction = (IWorker w, WorkUnit wu) =>
                {
                    Notify(successMessage, NotificationDuration.Standard);
                };
            }

            Action<IWorker> onCancelAction = null;
            if(cancelMessage.Value != null)
            {
                onCancelAction = (IWorker w) =>
                {
                    Notify(cancelMessage, NotificationDuration.Important);
                };
            }

            return ExecuteWorkTransactionless(telemetryKey, isCancelable, caption, onSuccessAction, onCancelAction, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="onSuccessAction">
        /// <para>
        /// Operation that is called after the given work succeeded. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onCancelAction">
        /// <para>
        /// Operation that is called after the given work is canceled. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
                                                        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            return ExecuteWorkTransactionless(null, isCancelable, caption, onSuccessAction, onCancelAction, onFailAction, action);
        }

        /// <summary>
        /// <para>
        /// Executes a work defined as a <see cref="AsyncAction"/> (an alias). 
        /// </para>
        /// <para>
        /// This work will not be put into the undo-redo queue, since its actions should be transactionless.
        /// </para>
        /// <para>
        /// The provided work will run asynchronously, that means in different threads. That means that both UI an Model execute
        /// in different threads and that any access to objects under the UI-Thread and objects under the Model-Thread must be synchronized! 
        /// </para>
        /// <para>
        /// At any case most of the functions executed occurring under a work unit
        /// usually trigger events, notifications and model changes that are guaranteed to be 
        /// handled in the proper thread, which in case of most of them is done in the UI-Thread. 
        /// </para>
        /// </summary>
        /// <param name="telemetryKey">The key passed on to the work execution for telemetry.</param>
        /// <param name="isCancelable">
        /// Sets whether a progressbar allows you to cancel the operation or not.
        /// </param>
        /// <param name="caption">
        /// <para>
        /// The title bar text for the ProgressDialog, saving changes and Messages are displayed after the progress-bar fails, is canceled, or the work succeeds. If you don't want a progress dialog caption to
        /// be displayed, or to specify no success / fail / cancel messages pass a null value.
        /// </para>
        /// </param>
        /// <param name="onSuccessAction">
        /// <para>
        /// Operation that is called after the given work succeeded. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onCancelAction">
        /// <para>
        /// Operation that is called after the given work is canceled. Leave to null to use default functionality.
        /// </para>
        /// </param>
        /// <param name="onFailAction">
        /// <para>
        /// Operation that is called if the execution fails due to an exception.
        /// Leave null to use default behavior.
        /// </para>
        /// </param>
        /// <param name="action">
        /// The action to perform. Keep in mind that this should be a work that is invoked from the ui.
        /// </param>
        /// <returns>
        /// Returns the AsyncWorkUnit that was used to perform the work.
        /// </returns>
        public AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey, bool isCancelable, UiString caption, Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
                                                        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            action.RequiresNotNull(nameof(action));

            AsyncWorkUnit workUnit = null;
                
            var progressDialog = Progress(caption, UiString.Null, isCancelable);

            if(onSuccessAction != null)
                DialogHub.OnSuccessAction = onSuccessAction;

            if(onCancelAction != null)
                DialogHub.OnCancelAction = onCancelAction;

            if(onFailAction != null)
                DialogHub.OnFailAction = onFailAction;

            // The undo title is empty because transactionless work does not enter the undo queue.
            var parameters = new WorkUnit.AsyncExecuteParameters(ApplicationSession, UiString.Null, telemetryKey, progressDialog);

            ProjectSession?.ResetAutomaticIntegrityCheckResults();

            parameters.ThrowExceptionIfSanityCheckFails = ProjectSession == null;

            // Unlike the transactional path, the windows are always disabled here and ShowProgress
            // always gets true, whatever WorkSilently says.
            DisableProjectWindows();

            WorkUnit.ExecuteWorkTransactionless(
                parameters,
                (wu) =>
                {
                    workUnit = wu;
                    return action.Invoke(wu);
                });

            DialogHub.ShowProgress(progressDialog, Window, EnableProjectWindows, true);

            ProjectSession?.CheckAutomaticIntegrityCheckResults(this);

            return workUnit;
        }             

        #endregion

        #region CreateSaveFileName(nnn)
        /// <see cref="IUiService.CreateSaveFileName(SaveFilenNameParameters)"/>
        public string CreateSaveFileName(SaveFilenNameParameters parameters)
        {
            // Invalid parameters give an empty string, as every other failure in this method does.
            // An empty result is the signal that no name could be made.
            if(!parameters.IsValid) return string.Empty;

            string result = string.Empty;
            string directoryName = string.Empty;

            try
            {
                directoryName = DetermineDirectory(parameters.Directory, parameters.SubFolders);

                // If the requested directory is not writable, the same subfolders are tried under
                // the application data default. If that fails too, the result is empty and no
                // dialog is shown.
                if(!FolderManager.Current.IsDirectoryWritable(directoryName))
                {
                    string documentsDirectory = FolderManager.Current.SpecialFolderATLASAppDataDefault();
                    directoryName = DetermineDirectory(documentsDirectory, parameters.SubFolders);

                    if(!FolderManager.Current.IsDirectoryWritable(directoryName))
                    {
                        return string.Empty;
                    }
                }

                // A save name needs an extension. The defined extension is used, otherwise the one
                // in DesiredFileName. If neither exists, the result is empty.
                string extension = DetermineFileExtension(parameters.FileExtension, parameters.DesiredFileName);

                if(string.IsNullOrEmpty(extension))
                {
                    return string.Empty;
                }

                // The last argument is true, so an existing file is never proposed; a numbered
                // variant is chosen instead.
                string suggestedWriteFilename = GetValidSaveFileName(directoryName, extension, parameters.DesiredFileName, parameters.EntityName, parameters.Head, parameters.Tail, parameters.MaxPathLength, true);

                result = Path.Combine(directoryName, suggestedWriteFilename);
            }
            catch(Exception ex)
            {
                var exceptionInfo = new ExceptionInformation();

                exceptionInfo.DesiredFileOrDirectoryName = parameters.DesiredFileName;
                exceptionInfo.IsForFile = true;
                exceptionInfo.AccessType = AccessType.Write;

                result = string.Empty;
                // Known IO errors have already been shown to the user and the result stays empty.
                // Any other exception is rethrown unchanged.
                if(!HandleIOExceptions(ex, exceptionInfo))
                {
                    throw;
                }
            }

            return result;
        }
        #endregion

        #region AskForOpenFileName(nnn)

        /// <see cref="IBasicUiService.AskForOpenFileName(OpenFilennameParameters)"/>
        public string AskForOpenFileName(OpenFilennameParameters parameters)
        {
            string result = string.Empty;

            try
            {
                var openFileDialog = ConfigureOpenFileDialog(parameters);
                openFileDialog.Multiselect = false;

                // Only an explicit true counts as confirmation; the chosen file is checked for
                // read access (length and system folders), a rejection has already shown an error.
                if(ShowNativeDialog((owner) => { return openFileDialog.ShowDialog(owner); }) == true)
                {
                    result = ValidateChosenFileName(openFileDialog.FileName, parameters.BlockSystemFolders, parameters.MaxPathLength, false);
                    parameters.FilterIndex = openFileDialog.FilterIndex;
                }
            }
            catch(Exception ex)
            {
                var exceptionInfo = new ExceptionInformation();

                exceptionInfo.DesiredFileOrDirectoryName = parameters.DesiredFileName;
                exceptionInfo.IsForFile = true;
                exceptionInfo.AccessType = AccessType.Read;

                result = string.Empty;
                if(!HandleIOExceptions(ex, exceptionInfo))
                {
                    throw;
                }
            }

            return result;
        }

        /// <see cref="IBasicUiService.AskForOpenFileNames(OpenFilennameParameters)"/>
        public string[] AskForOpenFileNames(OpenFilennameParameters parameters)
        {
            string[] result = Array.Empty<string>();

            try
            {
                var openFileDialog = ConfigureOpenFileDialog(parameters);
                openFileDialog.Multiselect = true;

                // Names that are too long or in a blocked system folder are dropped from the result.
                if(ShowNativeDialog((owner) => { return openFileDialog.ShowDialog(owner); }) == true)
                {
                    result = ValidateChosenFileNames(openFileDialog.FileNames, parameters.MaxPathLength, parameters.BlockSystemFolders).ToArray();
                    parameters.FilterIndex = openFileDialog.FilterIndex;
                }
            }
            catch(Exception ex)
            {
                var exceptionInfo = new ExceptionInformation();

                exceptionInfo.DesiredFileOrDirectoryName = parameters.DesiredFileName;
                exceptionInfo.IsForFile = true;
                exceptionInfo.AccessType = AccessType.Read;

                result = Array.Empty<string>();
                if(!HandleIOExceptions(ex, exceptionInfo))
                {
                    throw;
                }
            }

            return result;
        }
        #endregion

        #region AskForDirectoryName(nnn)

        /// <see cref="IBasicUiService.AskForDirectoryName(ChooseDirectoryParameter)"/>
        public string AskForDirectoryName(ChooseDirectoryParameter parameters)
        {
            string result = string.Empty;
            string directoryName = string.Empty;

            try
            {
                directoryName = ValidateDirectoryForReadAccess(DetermineDirectory(parameters.DefaultDirectory, parameters.SubFolders));

                var folderDialog = new Microsoft.Win32.OpenFolderDialog();
                folderDialog.Title = string.IsNullOrEmpty(parameters.DialogTitle) ? (string)UiStrings.Global__Open : parameters.DialogTitle;
                folderDialog.InitialDirectory = directoryName;

                if(ShowNativeDialog((owner) => { return folderDialog.ShowDialog(owner); }) != true)
                {
                    return result;
                }

                string chosenDirectory = folderDialog.FolderName;

                // A path over the error length is rejected, one over the warning length is only
                // reported; each limit counts only when it is set.
                if(parameters.PathTooLongeErrorLength > 0 && chosenDirectory.Length > parameters.PathTooLongeErrorLength)
                {
                    Error(parameters.PathTooLongErrorMessage, UiStringExtensions.UiString(UiStrings.Global__Path_Too_Long));
                    return result;
                }

                if(parameters.PathTooLongWarnLength > 0 && chosenDirectory.Length > parameters.PathTooLongWarnLength)
                {
                    Warn(parameters.PathTooLongWarnMessage, UiStringExtensions.UiString(UiStrings.Global__Path_Too_Long));
                }

                if(!VaildateSystemFolders(chosenDirectory, false, parameters.BlockSystemFolders))
                {
                    return result;
                }

                result = chosenDirectory;
            }
            catch(Exception ex)
            {
                var exceptionInfo = new ExceptionInformation();

                exceptionInfo.DesiredFileOrDirectoryName = string.IsNullOrEmpty(directoryName) ? parameters.DefaultDirectory : directoryName;
                exceptionInfo.IsForFile = false;
                exceptionInfo.AccessType = AccessType.Read;

                result = string.Empty;
                if(!HandleIOExceptions(ex, exceptionInfo))
                {
                    throw;
                }
            }

            return result;
        }
        #endregion

        #region AskForSaveFileName(nnn)

        /// <see cref="IUiService.AskForSaveFileName(SaveFilenNameParameters)"/>
        public string AskForSaveFileName(SaveFilenNameParameters parameters)
        {
            if(!parameters.IsValid) return string.Empty;

            string result = string.Empty;
            string directoryName = string.Empty;

            try
            {
                directoryName = DetermineDirectory(parameters.Directory, parameters.SubFolders);

                var saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.InitialDirectory = directoryName;

                // CheckFileExists is off because a save target usually does not exist yet.
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = parameters.CheckPathExists;
                saveFileDialog.ValidateNames = parameters.ValidateNames;
                saveFileDialog.AddExtension = parameters.AddExtension;

                string dialogTitle = parameters.DialogTitle;

                if (string.IsNullOrEmpty(dialogTitle))
                {
                    dialogTitle = UiStrings.Global__Save;
                }

                saveFileDialog.Title = dialogTitle;                
                saveFileDialog.InitialDirectory = directoryName;

                if(!string.IsNullOrEmpty(parameters.DefaultExtension))
                {
                    saveFileDialog.DefaultExt = parameters.DefaultExtension;
                }

                if(string.IsNullOrEmpty(parameters.FileTypeFilter))
                {
                    saveFileDialog.Filter = "All Files (*.*)|*.*".NlsNeutral();
                }
                else
                {
                    saveFileDialog.Filter = parameters.FileTypeFilter;
                }

                // A positive FilterIndex selects the filter, and SetFileExtension updates
                // parameters.FileExtension from it. This must happen before GetValidSaveFileName,
                // which reads that extension.
                if(parameters.FilterIndex > 0)
                {
                    saveFileDialog.FilterIndex = parameters.FilterIndex;
                    parameters.SetFileExtension();
                }

                string suggestedWriteFilename = GetValidSaveFileName(directoryName, parameters.FileExtension, parameters.DesiredFileName, parameters.EntityName, parameters.Head, parameters.Tail, parameters.MaxPathLength, false);

                saveFileDialog.FileName = suggestedWriteFilename;

                // The dialog is shown through ShowNativeDialog, so this window becomes its owner.
                // Only an explicit true counts as confirmation.
                if(ShowNativeDialog((owner) => { return saveFileDialog.ShowDialog(owner); }) == true)
                {
                    // The chosen path can still be rejected (protected folder, too long, system
                    // folder). In that case the user has already seen an error and the result is
                    // empty.
                    result = ValidateChosenFileName(saveFileDialog.FileName, parameters.BlockSystemFolders, parameters.MaxPathLength, true);
                    // The selected filter is written back to the parameters, so a later call with
                    // the same object reopens on the same file type.
                    parameters.FilterIndex = saveFileDialog.FilterIndex;
                }
            }
            catch(Exception ex)
            {
                // The directory is filled from DefaultDirectory only when the failure happened
                // before it was set. The error message itself uses DesiredFileName.
                if(string.IsNullOrEmpty(directoryName))
                {
                    directoryName = parameters.DefaultDirectory;
                }

                var exceptionInfo = new ExceptionInformation();

                exceptionInfo.DesiredFileOrDirectoryName = parameters.DesiredFileName;
                exceptionInfo.IsForFile = true;
                exceptionInfo.AccessType = AccessType.Write;

                result = string.Empty;
                if(!HandleIOExceptions(ex, exceptionInfo))
                {
                    throw;
                }
            }

            return result;
        }
        #endregion

        #region ResolveShortCut
        /// <summary>
        /// Resolves a shell link to its target. It returns an empty string when resolution throws
        /// or the target does not exist as the expected kind: a file when isFile is true, a
        /// directory otherwise.
        /// </summary>
        private string ResolveShortCut(string fileName, bool isFile)
        {
            string path = string.Empty;

            try
            {
                path = WindowsScriptingHost.ResolveWindowsLinkFile(fileName);

                if(isFile)
                {
                    if(File.Exists(path) == false)
                    {
                        path = string.Empty;
                    }
                }
                else if(Directory.Exists(path) == false)
                {
                    path = string.Empty;
                }
            }
            catch(Exception)
            {
                path = string.Empty;
            }

            return path;
        }
        #endregion

        #region HandleIOExceptions

        /// <see cref="IUiService.HandleIOExceptions(Exception, ExceptionInformation)"/>
        public bool HandleIOExceptions(Exception ex, ExceptionInformation info)
        {
            var originalEx = ex;

            // Work-unit failures arrive wrapped in an AsyncException. Only one level is unwrapped,
            // so all type checks below run against the inner exception.
            if(ex is AsyncException)
            {
                originalEx = ex.InnerException;
            }

            string dialogTitle = UiStrings.UiServiceImplementation_Win32WindowWrapper__Write_File_Error;

            if(string.IsNullOrEmpty(info.DialogTitle) == false)
            {
                dialogTitle = info.DialogTitle;
            }

            // UnauthorizedAccessException is handled first and always uses its own access-rights
            // caption, ignoring info.DialogTitle.
            if(originalEx is UnauthorizedAccessException)
            {
                string text;

                if(info.AccessType == AccessType.Read)
                {
                    if(info.IsForFile)
                    {
                        text = global::RENVETIX.ElsaTia.I18N.UiStrings.UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_access_〳0〵_〳Period〵_Please_check_the_access;
                    }
                    else
                    {
                        text = global::RENVETIX.ElsaTia.I18N.UiStrings.UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_access_〳0〵_〳Period〵_Please_check_the_access_rights;
                    }
                }
                else
                {
                    if(info.IsForFile)
                    {
                        text = global::RENVETIX.ElsaTia.I18N.UiStrings.UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_write_to_〳0〵〳Period〵_Please_check_the_access;
                    }
                    else
                    {
                        text = global::RENVETIX.ElsaTia.I18N.UiStrings.UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_write_into_〳0〵〳Period〵_Please_check_the_access;
                    }
                }

                text = string.Format(text, info.DesiredFileOrDirectoryName);

                Error(text.UiString(), UiStringExtensions.UiString(UiStrings.UiServiceImplementation_Win32WindowWrapper__Access_Rights_Error));
                return true;
            }

            if(info.IsForFile)
            {
                GetDirectoryName(info.DesiredFileOrDirectoryName);
            }


            // DriveNotFoundException, FileNotFoundException and DirectoryNotFoundException all
            // derive from IOException. They must be tested before the general IOException branch,
            // or their specific messages would never be shown.
            if(originalEx is DriveNotFoundException)
            {
                string text;

                // All four branches pick the same text, so for a missing drive the read/write and
                // file/folder distinctions make no difference to the message.
                if(info.AccessType == AccessType.Read)
                {
                    if(info.IsForFile)
                    {
                        text = UiStrings.Global__The_drive_with_the_directory_〳0〵_is_no_longer;
                    }
                    else
                    {
                        text = UiStrings.Global__The_drive_with_the_directory_〳0〵_is_no_longer;
                    }
                }
                else
                {
                    if(info.IsForFile)
                    {
                        text = UiStrings.Global__The_drive_with_the_directory_〳0〵_is_no_longer;
                    }
                    else
                    {
                        text = UiStrings.Global__The_drive_with_the_directory_〳0〵_is_no_longer;
                    }
                }

                text = string.Format(text, info.DesiredFileOrDirectoryName);

                Error(text.UiString(), dialogTitle.UiString());
                return true;
            }

            if(originalEx is FileNotFoundException || originalEx is DirectoryNotFoundException)
            {
                string text;

                if(info.IsForFile)
                {
                    text = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_no_longer_accessible〳Period〵_Please_restore_access;
                }
                else
                {
                    text = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_folder_〳0〵_is_no_longer_accessible〳Period〵_Please_restore;
                }

                text = string.Format(text, info.DesiredFileOrDirectoryName);

                Error(text.UiString(), dialogTitle.UiString());
                return true;
            }

            // This is the catch-all for remaining IO errors. For a file without a name, the text
            // has no placeholder to fill. For a folder, the bare "{0}" shows just the name.
            if(originalEx is IOException)
            {
                string text;

                if(info.IsForFile)
                {
                    if(string.IsNullOrEmpty(info.DesiredFileOrDirectoryName))
                    {
                        text = UiStrings.ReportPresenterWindow__Access_failed〳Period〵_This_file_may_be_in_use_by;
                    }
                    else if(info.AccessType == AccessType.Read)
                    {
                        text = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_read〳Period〵_Maybe_it_is;
                    }
                    else
                    {
                        text = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_written〳Period〵_Maybe_it_is;
                    }
                }
                else
                {
                    text = "{0}".NlsNeutral();
                }

                text = string.Format(text, info.DesiredFileOrDirectoryName);
                Error(text.UiString(), dialogTitle.UiString());
                return true;
            }

            // exception is unknown to this library, so signal it to code that uses it
            return false;
        }

        #endregion

        #region DetermineDirectory(nnn)

        /// <summary>
        /// This determines the application default directory to be used by dialogs
        /// if not specified explicitly.
        /// </summary>
        /// <param name="subFolders">
        /// Subfolders to be created below the desired directory.
        /// </param>
        /// <param name="directoryName">
        /// The directory to be created if it does not exist.
        /// If null or empty then the default ATLASti user documents folder is used.
        /// </param>
        /// <returns>
        /// <para>
        /// The directory to use by dialogs.
        /// The fallback directory (to use by dialogs if not explicitly defined) is the 'user documents',
        /// specifically as this function uses IO to check and eventually create directories.
        /// </para>
        /// <para>
        /// If no directory could be found or created, <c>string.Empty</c> is returned.
        /// </para>
        /// </returns>
        private string DetermineDirectory(string directoryName, IEnumerable<string> subFolders)
        {
            string directory;
            string defaultDirectory = directoryName;

            try
            {
                // A null or empty directory means the application's user documents folder.
                if(string.IsNullOrEmpty(defaultDirectory))
                {
                    defaultDirectory = FolderManager.Current.SpecialFolderATLASUserDocuments();
                }

                directory = defaultDirectory;

                if(Directory.Exists(directory) == false)
                {
                    Directory.CreateDirectory(directory);
                }

                // The subfolders are appended only when the directory does not already end with
                // the whole combined subfolder path. For example, with directory
                // "...\ATLASti\SamplePackage" and subfolders ATLASti, SamplePackage, nothing is
                // appended. Without this check a second run would nest them twice.
                if(subFolders != null && subFolders.Any())
                {
                    // first determine if already on the directory
                    string subFolder = string.Empty;
                    foreach(var path in subFolders)
                    {
                        subFolder = Path.Combine(subFolder, path);
                    }

                    // for instance ATLASti/SamplePackage and already set ATLASti as default
                    // directory
                    if(directory.EndsWith(subFolder) == false)
                    {
                        // Each level is created one at a time. Directory.CreateDirectory would
                        // also build intermediate levels, but the loop keeps the directory
                        // variable pointing at the deepest level.
                        foreach(var path in subFolders)
                        {
                            directory = Path.Combine(directory, path);

                            if(Directory.Exists(directory) == false)
                            {
                                Directory.CreateDirectory(directory);
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                directory = string.Empty;
            }

            // An empty directory here means the try block failed.
            if(string.IsNullOrEmpty(directory))
            {
                // The method retries once with the default user documents folder. The recursion
                // ends because the second call's defaultDirectory equals that folder, so this
                // branch is not taken again.
                if(defaultDirectory != FolderManager.Current.DefaultATLASUserDocuments())
                {
                    return DetermineDirectory(FolderManager.Current.DefaultATLASUserDocuments(), subFolders);
                }

                // This is the last resort when even the default folder failed. The drive root is
                // used if the default folder does not exist, so callers always get a non-empty
                // path.
                directory = FolderManager.Current.DefaultATLASUserDocuments();

                try
                {
                    if(Directory.Exists(directory) == false)
                    {
                        directory = @"C:\".NlsNeutral();
                    }
                }
                catch(Exception)
                {
                    directory = @"C:\".NlsNeutral();
                }
            }

            return directory;
        }
        #endregion

        #region DetermineFileExtension(nnn)

        /// <summary>
        /// Determines the file extension to use.
        /// </summary>
        /// <param name="definedExtension">
        /// The extension that has been defined by the caller.
        /// If null or empty then it tries to take the extension from 
        /// <paramref name="desiredFileName"/>.
        /// </param>
        /// <param name="desiredFileName">
        /// The file name to take the extension from 
        /// if <paramref name="definedExtension"/> is null or empty.
        /// </param>
        /// <returns>
        /// <para>
        /// The file to extension to use.
        /// If file extension could not be determined, string.Empty is returned.
        /// </para>
        /// </returns>
        private string DetermineFileExtension(string definedExtension, string desiredFileName)
        {
            // The caller's extension is used as given. Only the one taken from the file name has
            // its dot stripped, so "notes.txt" gives "txt".
            string extension = definedExtension;

            if(string.IsNullOrEmpty(definedExtension))
            {
                if(string.IsNullOrEmpty(desiredFileName))
                {
                    return string.Empty;
                }

                // the basename extesion field is empty
                // try desiredFileName
                string fileExtension = Path.GetExtension(desiredFileName);

                if(string.IsNullOrEmpty(fileExtension))
                {
                    return string.Empty;
                }

                extension = fileExtension.TrimStart('.');
            }

            return extension;
        }
        #endregion

        #region ValidateDrive

        /// <summary>
        /// Returns the desired drive if the validation succeeds.
        /// </summary>
        /// <returns>
        /// True if the drive is accessible to use, false otherwise.
        /// </returns>
        private bool ValidateDrive(string fileOrDirectoryName, out string driveName)
        {
            string rootDirectory = string.Empty;

            if(string.IsNullOrEmpty(fileOrDirectoryName))
            {
                driveName = string.Empty;
                return false;
            }

            try
            {
                rootDirectory = Path.GetPathRoot(fileOrDirectoryName);
            }
            catch(Exception)
            {
                rootDirectory = string.Empty;
            }

            if(string.IsNullOrEmpty(rootDirectory))
            {
                driveName = string.Empty;
                return false;
            }

            // UNC roots are accepted without any check that the share is reachable.
            if(rootDirectory.StartsWith(@"\\".NlsNeutral()))   // Network path
            {
                driveName = rootDirectory;
                return true;
            }

            // A root of length three is a local drive such as "C:\". It is accepted only if
            // DriveInfo lists exactly that name.
            if(rootDirectory.Length == 3)
            {
                bool hasDrive = false;
                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach(DriveInfo drive in drives)
                {
                    if(drive.Name == rootDirectory)
                    {
                        hasDrive = true;
                    }
                }

                if(hasDrive)
                {
                    driveName = rootDirectory;
                    return true;
                }

                driveName = string.Empty;
                return false;
            }

            // Other roots, such as "C:" without a backslash, are rejected.
            driveName = string.Empty;
            return false;
        }
        #endregion

        #region GetValidSaveFileName(nnn)
        /// <summary>
        /// <para>
        /// Determines the valid file name to be saved.
        /// The only file name components that are taken into
        /// account are the path's file name and extension.
        /// The rest is ignored, assuming string.Empty.
        /// </para>
        /// </summary>
        /// <param name="directory">
        /// The directory on which the <paramref name="initialFilename"/> will be saved.
        /// This is used to determine the available space remaining.
        /// </param>
        /// <param name="fileExtension">
        /// The file extension the file name should have.
        /// This is used to determine the available space remaining.
        /// </param>
        /// <param name="entityName">
        /// The name to use if the <paramref name="initialFilename"/> is null or empty.
        /// </param>
        /// <param name="head">
        /// A string to add at the begining of the file name.
        /// </param>
        /// <param name="tail">
        /// A string to add at the end of the file name.
        /// </param>
        /// <param name="initialFilename">
        /// The file name to take the file name and extension from.
        /// If null or empty <paramref name="entityName"/> is used instead.
        /// </param>
        /// <returns>
        /// <para>
        /// This builds a feasible file name out of <paramref name="initialFilename"/> or 
        /// <paramref name="entityName"/> if <paramref name="initialFilename"/> is null or empty.
        /// The file name is first truncated to fit into the remaining maximum allowed path space
        /// taking into account the <paramref name="head"/> and <paramref name="tail"/>. If the remaining space is not enough, 
        /// then the file name is truncated at the length of the remaining space. </para>
        /// </returns>
        private string GetValidSaveFileName(string directory, string fileExtension, string initialFilename, string entityName, string head, string tail, int maxPathLength,  bool createUniqueFileName)
        {
            // This is the room left for the bare file name once the directory, the extension and
            // its dot are counted. For example, with maxPathLength 260, directory "C:\Docs" (7)
            // and extension "pdf" (3), remaining is 260 - (7 + 3 + 1) = 249. The separator that
            // Path.Combine inserts is not part of this sum.
            int remaining = maxPathLength - (directory.Length + fileExtension.Length + 1);

            var fileName = this.GetValidFileName(initialFilename, entityName, head, tail, remaining);

            string suggestedWriteFilename = Path.Combine(directory, fileName + ".".NlsNeutral() + fileExtension);

            // Names for the interactive save dialog are not made unique, because the user confirms
            // or changes the name there. Only the silent CreateSaveFileName path asks for
            // uniqueness.
            if(!createUniqueFileName)
            {
                // Only the file-name part is returned, and callers combine it with the directory
                // themselves.
                return Path.GetFileName(suggestedWriteFilename);
            }

            if(File.Exists(suggestedWriteFilename))
            {
                // This reserves seven characters for the " (n)" suffix, so the numbered name still
                // fits the same limit. " (" plus ")" take three of them, which leaves four for the
                // counter digits.
                remaining -= 7;

                // The base name is rebuilt against the reduced room, so a name that fitted exactly
                // before is truncated again to make space for the suffix.
                fileName = this.GetValidFileName(initialFilename, entityName, head, tail, remaining);

                string fileOnly = Path.Combine(directory, fileName);
                // The counter is incremented before its first use, so the first candidate is "name
                // (2).ext". If "Report.pdf" exists, the result is "Report (2).pdf". If that exists
                // too, it becomes "Report (3).pdf", and so on.
                int count = 1;
                // The loop runs until a name is free on disk. It stops only because each pass
                // tries a higher number.
                do
                {
                    count++;

                    suggestedWriteFilename = string.Format("{0} ({1}).{2}".NlsNeutral(), fileOnly, count, fileExtension);
                } while (File.Exists(suggestedWriteFilename));
            }

            return Path.GetFileName(suggestedWriteFilename);
        }


        /// <summary>
        /// <para>
        /// Gets the name of an existing file.
        /// </para>
        /// <para>
        /// Determines the valid file name of an existing file, so that it can be opened which means no spaces
        /// available are used as those can only be used for creation files, not else.
        /// The only file name components that are taken into
        /// account are the path's file name and extension.
        /// The rest is ignored, assuming string.Empty.
        /// </para>
        /// </summary>
        /// <param name="directory">
        /// The directory on which the <paramref name="desiredFileName"/> will be open.
        /// This is used to determine the available space remaining.
        /// </param>
        /// <param name="desiredFileName">
        /// The file name to take the file name and extension from.
        /// </param>
        /// <param name="fileExtension">
        /// The file extension the file name should have.
        /// This is used to determine the available space remaining.
        /// </param>
        /// <returns>
        /// <para>
        /// This builds a feasible file name out of <paramref name="desiredFileName"/>.
        /// The file name is first truncated to fit into the remaining maximum allowed path space of Windows.
        /// </para>
        /// </returns>
        private string GetValidOpenFileName(string directory, string desiredFileName, string fileExtension, int maxPathLength)
        {
            // The room is counted the same way as for saving, but without head, tail or
            // uniqueness, because the name must match an existing file.
            int remaining = maxPathLength - (directory.Length + fileExtension.Length + 1);

            var namingRule = new WindowsFileNamingRule();
            namingRule.Name = Path.GetFileNameWithoutExtension(desiredFileName);

            string fileName = namingRule.ConformingName;

            // TruncateAtWord cuts to at most the remaining length.
            if(fileName.Length > remaining)
            {
                fileName = fileName.TruncateAtWord(remaining);
            }

            return fileName;
        }

        private string GetValidFileName(string initialFilename, string entityName, string head, string tail, int remaining)
        {
            string fileName = string.Empty;

            var namingRule = new WindowsFileNamingRule();

            // An empty initial name falls back to the entity name. In both cases the name is first
            // made to follow Windows naming rules, and any extension in the initial name is
            // dropped.
            if(string.IsNullOrEmpty(initialFilename))
            {
                namingRule.Name = entityName;
                fileName = namingRule.ConformingName;
            }
            else
            {
                namingRule.Name = Path.GetFileNameWithoutExtension(initialFilename);
                fileName = namingRule.ConformingName;
            }

            // Head and tail are added after the naming rule runs, so their own characters are not
            // conformed.
            if(!string.IsNullOrEmpty(head))
            {
                fileName = head + fileName;
            }

            if(!string.IsNullOrEmpty(tail))
            {
                fileName += tail;
            }

            // Truncation comes last, so head and tail count toward the limit, and a long tail may
            // be cut.
            if(fileName.Length > remaining)
            {
                fileName = fileName.TruncateAtWord(remaining);
            }

            return fileName;
        }

        #endregion

        #region FormatMessage(nnn)
        private string FormatMessage(string message, string path, int length)
        {
            // The pattern counts unescaped format placeholders such as "{0}". The lookbehind and
            // the atomic run of "{{" pairs make an escaped brace fail to match. "Path {0} exceeds
            // {1}" gives two matches, while "{{0}}" gives none. The match count decides how many
            // arguments string.Format receives.
            string pattern = @"(?<!\{)(?>\{\{)*\{\d(.*?)";
            var matcher = Regex.Matches(message, pattern);

            // With no placeholder the message is returned as it is, so string.Format never sees
            // literal braces it could reject.
            if(matcher.Count == 0)
            {
                return message;
            }
            // One placeholder receives only the path. Passing the length as well would be
            // harmless, but the three branches keep the argument count equal to the placeholder
            // count.
            if(matcher.Count == 1)
            {
                return string.Format(message, path);
            }

            // else two matches
            return string.Format(message, path, length);
        }
        #endregion

        #region VaildateSystemFolders(nnn)

        /// <returns>
        /// True if the path is valid.
        /// </returns>
        private bool VaildateSystemFolders(string path, bool isFile, bool blockSystemFolders = false)
        {
            string windowsFolder = FolderManager.Current.SpecialFolderWindows();
            // The Windows folder check is a case-insensitive prefix test, so anything beneath it
            // is rejected whatever blockSystemFolders says.
            if(path.StartsWith(windowsFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                string message = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_the_Windows_directory〳Period〵;
                if(isFile)
                {
                    message = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_the_Windows_directory〳Period〵;
                }

                Error(message.UiString(), UiStringExtensions.UiString(UiStrings.UiServiceImplementation_Win32WindowWrapper__Path_in_Windows_Directory));

                return false;
            }

            if(blockSystemFolders)
            {
                // System folders are matched only as the exact path, compared in lower case. A
                // file path equal to none of them passes this check.
                if(FolderManager.SystemFolders.Select(s => s.ToLower()).ToArray().Contains(path.ToLower()))
                {
                    string message = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_a_system_directory〳Period〵;
                    if(isFile)
                    {
                        message = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_a_system_directory〳Period〵;
                    }

                    Error(message.UiString(), UiStringExtensions.UiString(UiStrings.UiServiceImplementation_Win32WindowWrapper__Path_in_System_Directory));

                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ValidateChosenFileName(nnn)

        /// <param name="write">If it's an OpenFileDialog has the purpose to write (open with write access)</param>
        private string ValidateChosenFileName(string fileName, bool blockSystemFolders, int maxPathLength, bool write)
        {
            string chosenFilenameValidated = string.Empty;

            if(string.IsNullOrEmpty(fileName))
            {
                return chosenFilenameValidated;
            }

            // The Controlled Folder Access check runs only for write access. It rejects the folder
            // only when detection is enabled, this application is not allowed and the folder is
            // protected.
            if(write)
            {
                string directoryName = GetDirectoryName(fileName);

                if(RegistryHelper.IsRansomWareDetectionEnabled() && !RegistryHelper.IsATLAStiEnabledApplication() && FolderManager.Current.IsFolderProtected(directoryName))
                {
                    string message = UiStrings.Global__The_folder_〳QuotOpen〵〳0〵〳QuotClose〵_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵;
                    message = string.Format(message, directoryName);

                    Error(message.UiString(), UiStringExtensions.UiString(UiStrings.Global__Folder_Protected));

                    return chosenFilenameValidated;
                }
            }

            // The check is on the full path length. The message is formatted with the limit, so
            // its placeholder shows the maximum rather than the actual length.
            if(fileName.Length > maxPathLength)
            {
                string message = UiStrings.UiServiceImplementation_Win32WindowWrapper__The_chosen_file_path_is_too_long〳Period〵_Please_choose;
                message = string.Format(message, maxPathLength);

                Error(message.UiString(), UiStringExtensions.UiString(UiStrings.Global__Path_Too_Long));

                return chosenFilenameValidated;
            }

            if(!VaildateSystemFolders(fileName, true, blockSystemFolders))
            {
                return chosenFilenameValidated;
            }

            // Reaching here means every check passed. Every rejection above has already shown an
            // error and returns an empty string.
            chosenFilenameValidated = fileName;

            return chosenFilenameValidated;
        }

        private List<string> ValidateChosenFileNames(string[] chosenfileNames, int maxPathLength, bool blockSystemFolder)
        {
            var chosenFileNamesValidated = new List<string>();
            // Invalid names are dropped from the result. An empty or too-long name is dropped
            // without any message, and only system-folder rejections show an error.
            for(int i = 0; i < chosenfileNames.Length; ++i)
            {
                string chosenFileName = chosenfileNames[i];

                if(!string.IsNullOrEmpty(chosenFileName))
                {
                    if(chosenFileName.Length <= maxPathLength)
                    {
                        if(VaildateSystemFolders(chosenFileName, true, blockSystemFolder))
                        {
                            chosenFileNamesValidated.Add(chosenFileName);
                        }
                    }
                }
            }

            return chosenFileNamesValidated;
        }
        #endregion

        #region ConfigureOpenFileDialog(nnn)
        private Microsoft.Win32.OpenFileDialog ConfigureOpenFileDialog(OpenFilennameParameters parameters)
        {
            var openFileDialog = new Microsoft.Win32.OpenFileDialog();

            // A default directory that does not exist becomes empty, so the dialog picks its own
            // start folder instead of failing.
            parameters.DefaultDirectory = ValidateDirectoryForReadAccess(parameters.DefaultDirectory);

            string dialogTitle = parameters.DialogTitle;

            if (string.IsNullOrEmpty(dialogTitle))
            {
                dialogTitle = UiStrings.Global__Open;
            }

            openFileDialog.Title = dialogTitle;            
            openFileDialog.InitialDirectory = parameters.DefaultDirectory;

            // Opening requires an existing file and path, unlike the save dialog.
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DereferenceLinks = parameters.DereferenceLinks;
            openFileDialog.ValidateNames = parameters.ValidateNames;
            openFileDialog.AddExtension = parameters.AddExtension;

            if(string.IsNullOrEmpty(parameters.FileTypeFilter))
            {
                openFileDialog.Filter = "All Files (*.*)|*.*".NlsNeutral();
            }
            else
            {
                openFileDialog.Filter = parameters.FileTypeFilter;
            }

            // SetFileExtension must run before GetValidOpenFileName reads
            // parameters.FileExtension.
            if(parameters.FilterIndex > 0)
            {
                openFileDialog.FilterIndex = parameters.FilterIndex;
                parameters.SetFileExtension();
            }

            if (!string.IsNullOrEmpty(parameters.DesiredFileName))
            {
                var suggestedFileName = GetValidOpenFileName(parameters.DefaultDirectory, parameters.DesiredFileName, parameters.FileExtension, parameters.MaxPathLength);

                openFileDialog.FileName = suggestedFileName;
            }

            return openFileDialog;
        }
        #endregion

        #region ValidateDirectoryForReadAccess

        private string ValidateDirectoryForReadAccess(string directoryPathName)
        {
            if(!DirectoryExists(directoryPathName))
            {
                directoryPathName = string.Empty;
            }
            return directoryPathName;
        }
        #endregion

        #region DirectoryExists
        private bool DirectoryExists(string directoryPathName)
        {
            try
            {
                // Any exception from the existence check counts as not existing.
                if(!string.IsNullOrEmpty(directoryPathName)
                    && Directory.Exists(directoryPathName))
                {
                    return true;
                }
            }
            catch(Exception)
            {
            }
            return false;
        }
        #endregion

        #region GetDirectoryName
        private string GetDirectoryName(string filePath)
        {
            string fileDirectory = string.Empty;

            try
            {
                fileDirectory = Path.GetDirectoryName(filePath);
            }
            catch(Exception)
            {
                // If Path.GetDirectoryName throws, the part before the last backslash is used. A
                // path without a backslash is returned whole.
                int position = filePath.LastIndexOf('\\');
                if(position == -1)
                {
                    fileDirectory = filePath;
                }
                else
                {
                    fileDirectory = filePath.Substring(0, position);
                }
            }

            return fileDirectory;
        }
        #endregion      

        private bool IsSessionClosed()
        {
            if(ProjectSession != null)
            {
                // This relies on the State enum order: every state at or after Bootstrapping
                // counts as closed. The project session decides before the application session,
                // and with neither the session counts as open.
                return ProjectSession.State >= SessionState.Bootstrapping;
            }
            if(ApplicationSession != null)
            {
                return ApplicationSession.State >= SessionState.Bootstrapping;
            }

            return false;           
        }

        #region Events
        public event EventHandler<EventArgs> DisableWebviewBrowserHandler;
        public event EventHandler<EventArgs> EnableWebviewBrowserHandler;  
        #endregion

        #endregion
    }
}
