/*
 * Wraps a WPF window and the engine's display level so bootstrapper code can show, close and ask
 * the user things without checking the UI mode itself. The display level is read once in the
 * constructor into IsGuiEnabled and IsPassive. Show and Close act in Full or Passive mode, while
 * the dialogs act only in Full mode. Each UI action goes through a dispatcher Invoke, which blocks
 * the caller until the action or dialog finishes, so answers can be returned directly. Logging and
 * the install directory go through the static WixBA.Model, which must already be assigned.
 */
using System;
using System.Windows;
using bextui = Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace RENVETIX.ElsaTia.BootstrapperApp
{
    public class UserInterfaceProvider
    {
        private readonly Window MainWindow;

        public UserInterfaceProvider(Window window, bextui.Display displayLevel)
        {
            MainWindow = window;
            DisplayLevel = displayLevel;
            // Passive counts as GUI so the window is shown, but only Full enables the interactive
            // dialogs further down.
            IsGuiEnabled = DisplayLevel == bextui.Display.Full ||
                           DisplayLevel == bextui.Display.Passive;
            IsPassive = DisplayLevel == bextui.Display.Passive;
        }

        public bextui.Display DisplayLevel { get; }
        public bool IsGuiEnabled { get; }
        public bool IsPassive { get; }

        public void Show()
        {
            if ((MainWindow != null) && IsGuiEnabled)
            {
                MainWindow.Dispatcher.Invoke(new Action(() =>
                {
                    MainWindow.Show();
                }), null);
            }
        }
        public void Close()
        {
            if ((MainWindow != null) && IsGuiEnabled)
            {
                MainWindow.Dispatcher.Invoke(
                    new Action(() =>
                    {
                        MainWindow.Close();
                    }), null);
            }
        }

        public void ShowInfo(string message)
        {
            // Info boxes appear only in Full mode; in Passive or lower display levels the message
            // is dropped and not logged.
            if ((MainWindow != null) && (bextui.Display.Full == DisplayLevel))
            {
                MainWindow.Dispatcher.Invoke(
                                    new Action(() =>
                                    {
                                        MessageBox.Show(message, "Info", MessageBoxButton.OK, MessageBoxImage.Information);
                                    }), null);
            }
        }

        public void Log(bextui.LogLevel level, string message)
        {
            // Needs WixBA.Model to be assigned; WixBA.Run creates the Model before it creates this
            // provider.
            WixBA.Model.Engine.Log(level, message);
        }
        public void Log(string message)
        {
            Log(bextui.LogLevel.Verbose, message);
        }

        public void RequestInstallDirectory()
        {
            if ((MainWindow != null) && (bextui.Display.Full == DisplayLevel))
            {
                MainWindow.Dispatcher.Invoke(
                                    new Action(() =>
                                    {
                                        FileSystemDialogs.FileOpenDialog m = new FileSystemDialogs.FileOpenDialog("Please select the installation folder");
                                        // When BrowseFolder returns false, InstallDirectory is
                                        // left unchanged.
                                        if (m.BrowseFolder(MainWindow))
                                        {
                                            string path = m.Path;
                                            Utilities.PathValidator v = new Utilities.PathValidator();
                                            v.Init();
                                            // ModifyPath rewrites the path only when VerifyPath
                                            // accepts it; otherwise the browsed path is stored as
                                            // it is.
                                            if (v.VerifyPath(path))
                                                path = v.ModifyPath(path);
                                            WixBA.Model.InstallDirectory = path;
                                        }
                                    }), null);
            }
        }

        public void ShowErrorMessage(bextui.ErrorEventArgs e)
        {
            // suppress specific dialogs
            if ((e.ErrorType == bextui.ErrorType.HttpServerAuthentication) ||
                (e.ErrorType == bextui.ErrorType.HttpProxyAuthentication))
            {
                // Authentication prompts are answered with TryAgain in every display mode, and no
                // dialog is shown.
                e.Result = bextui.Result.TryAgain;
                return;
            }

            if ((MainWindow != null) && (bextui.Display.Full == DisplayLevel))
            {
                MessageBoxButton msgbox = MessageBoxButton.OK;
                // The low four bits of UIHint pick the button set, and the cases rely on
                // MessageBoxButton's numbers (OK 0, OKCancel 1, YesNoCancel 3, YesNo 4) matching
                // the hint; any other value, for example 2, leaves msgbox at OK.
                switch (e.UIHint & 0xF)
                {
                    case 0x0:
                        msgbox = MessageBoxButton.OK;
                        break;
                    case 0x1:
                        msgbox = MessageBoxButton.OKCancel;
                        break;
                    case 0x3:
                        msgbox = MessageBoxButton.YesNoCancel;
                        break;
                    case 0x4:
                        msgbox = MessageBoxButton.YesNo;
                        break;
                }

                var result = MessageBoxResult.None;

                // Uses the root view's dispatcher and owner rather than MainWindow; Invoke blocks
                // until the box closes, so result is set before it is read below.
                WixBA.View.Dispatcher.Invoke(new Action(() =>
                {
                    result = MessageBox.Show(WixBA.View, e.ErrorMessage, "Setup", msgbox, MessageBoxImage.Error);
                }));

                // For an unmapped hint such as 2, msgbox is OK (0) and 2 differs from 0, so the
                // engine gets Cancel even after an OK click; otherwise the MessageBoxResult number
                // is cast straight to the engine's result.
                if ((e.UIHint & 0xF) == (int)msgbox)
                    e.Result = (bextui.Result)result;
                else
                    e.Result = bextui.Result.Cancel;
            }
        }
        public bool CancelRequest(string caption)
        {
            // Without a Full UI no question is asked and false is returned, so a cancel is never
            // confirmed.
            bool cancel = false;
            if ((MainWindow != null) && (bextui.Display.Full == DisplayLevel))
            {
                WixBA.View.Dispatcher.Invoke(
                    new Action(() =>
                    {
                        cancel = (MessageBoxResult.Yes == MessageBox.Show(MainWindow, "Are you sure you want to cancel?", caption, MessageBoxButton.YesNo, MessageBoxImage.Error));
                    }));
            }
            return cancel;
        }
        public bool RequestRestart(string caption)
        {
            // Defaults to true, so in Passive or silent mode the restart goes ahead without
            // asking.
            bool restart = true;
            if ((MainWindow != null) && (bextui.Display.Full == DisplayLevel))
            {

                WixBA.View.Dispatcher.Invoke(
                    new Action(() =>
                    {
                        restart = (MessageBoxResult.Yes == MessageBox.Show(MainWindow, "Do you want to restart your computer, now?", caption, MessageBoxButton.YesNo, MessageBoxImage.Error));
                    }));
            }
            return restart;
        }
    }
}
