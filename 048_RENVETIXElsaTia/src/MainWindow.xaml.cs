/*
 * Hosts one swappable piece of content, either a welcome screen or a project view, in a window
 * that can show a ribbon, and wires the window's Closing, Closed and Activated events to whichever
 * content is current. SetContents is the only place where content changes. It moves the event
 * subscriptions, the sessions and the back-reference from the old content to the new, then picks
 * the application's main window again and refreshes the Ribbon binding. A native message hook is
 * added once the window handle exists. It forwards clipboard changes to the content and turns
 * horizontal wheel or tilt input into horizontal scrolling of the control under the mouse.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Fluent;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer;
using RENVETIX.ElsaTia.Internals;
using RENVETIX.ElsaTia.Internals.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.SingleAppInstance;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
internal partial class MainWindow : UI.Framework.Windows.IWindowWithRibbon, IHelpInitiator
{
    public MainWindow()
    {
        // The startup timer brackets InitializeComponent so that its cost is recorded as a
        // separate step.
        Program.StartupTimer.Enter("MainWindow", "MainWindow");
        // ReSharper disable once VirtualMemberCallInConstructor
        DataContext = this;
        InitializeComponent();

        Program.StartupTimer.Completed("MainWindow", "MainWindow", "InitializeComponent");
    }

    public MainWindow(App application) : this()
    {
        var welcome = new WelcomeControl(this, application);
        // Only this path binds the welcome control's active state to the window; the session-based
        // constructor creates it without that binding.
        welcome.SetIsActiveBinding(this);
        SetContents(welcome);
    }

    internal MainWindow(ProjectControl projectControl) : this() { SetContents(projectControl); }

    internal MainWindow(ApplicationUiSessionImplementation session) : this() { SetContents(new WelcomeControl(this, session)); }

    internal void SetContents(IMainWindowContent content)
    {
        // Unhooking the previous content first means it stops receiving window events and loses
        // its window reference, so a replaced control cannot react when this window later closes.
        var oldContent = Content as IMainWindowContent;
        if (oldContent != null)
        {
            Closing -= oldContent.OnMainWindowClosing;
            Closed -= oldContent.OnMainWindowClosed;
            Activated -= oldContent.OnMainWindowActivated;
            oldContent.MainWindow = null;
        }

        Content = content;
        if (content != null)
        {
            Closing += content.OnMainWindowClosing;
            Closed += content.OnMainWindowClosed;
            Activated += content.OnMainWindowActivated;
            SetSessions(content.ApplicationUiSession, content.ProjectUiSession);
            content.MainWindow = this;
            // Runs after MainWindow is assigned, so the content has a window to restore its
            // position onto.
            content.RestorePosition();
        }
        else
        {
            SetSessions(null, null);
        }

        // With a null exclusion the early return for a foreign main window never fires, so the
        // application's main window is chosen again: the first active project window, otherwise
        // the welcome window.
        SetMainWindow(null);
        ShowWhiteTitle = Content is WelcomeControl;
        // Ribbon is computed from Content, so bindings have to be told that it may have changed.
        OnPropertyChanged("Ribbon");
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        // Runs before SetContents(null), which passes null sessions to SetSessions. Passing this
        // window as the exclusion moves the application's main window elsewhere only if it was
        // this window or was unset.
        SetMainWindow(this);
        SetContents(null);
    }

    private void SetMainWindow(Window exclude)
    {
        if (Application.Current == null) return;
        if (Application.Current.MainWindow != null && exclude != null && Application.Current.MainWindow != exclude) return;
        if (ApplicationUiSession == null) return;
        if (ApplicationUiSession.State != SessionState.Active) return;
        foreach (var child in ApplicationUiSession.ProjectUiSessions)
        {
            if (child == null) continue;
            if (child.State != SessionState.Active) continue;
            var otherWindow = ((IWindow)child.MainWindowOrNull)?.InternalWindow;
            if (otherWindow == null) continue;
            if (otherWindow == exclude) continue;
            Application.Current.MainWindow = otherWindow;
            return;
        }

        var welcome = (ApplicationUiSession.WelcomeWindow as WelcomeControl)?.Window;
        if (welcome == null) return;
        if (welcome == exclude) return;
        Application.Current.MainWindow = welcome;
    }

    #region Ribbon

    /// <summary>
    ///     The user interface presented as a ribbon.
    /// </summary>
    public Ribbon Ribbon => (Content as ProjectControl)?.Ribbon;

    #endregion

    #region Windows8ProcessingEvents

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        var source = (HwndSource)PresentationSource.FromVisual(this);
        // The window handle exists only from this point, so neither the hook nor the clipboard
        // listener can be added in the constructor.
        source.AddHook(WndProc);
        NativeApi.AddClipboardFormatListener(source.Handle);
    }

    // ReSharper disable once UselessBinaryOperation
    private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        switch ((WindowMessage)msg)
        {
            case WindowMessage.WM_CLIPBOARDUPDATE:
                (Content as IMainWindowContent)?.OnClipboardUpdated();
                break;
            // A vertical wheel message is treated as horizontal only when the key-state flags in
            // the low word of wParam are exactly 4. In both cases the signed high word carries the
            // wheel delta.
            case WindowMessage.WM_MOUSEWHEEL when wParam.SignedLOWORD() == 4:
            case WindowMessage.WM_MOUSEHWHEEL:
                var tilt = wParam.SignedHIWORD();
                OnMouseTilt(tilt);
                handled = true;
                // Marking the message handled and returning 1 keeps WPF from also running its own
                // wheel scrolling.
                return new IntPtr(1);
            default:
                return IntPtr.Zero;
        }

        return IntPtr.Zero;
    }

    private void OnMouseTilt(int tilt)
    {
        var result = Mouse.DirectlyOver as UIElement;
        if (result == null) return;

        // The element under the cursor may itself be the ScrollViewer; otherwise the nearest one
        // above it in the visual tree is used.
        var zoomElement = result as ScrollViewer ?? FindParent<ScrollViewer>(result);
        if (zoomElement == null)
        {
            var hScroll = FindParentWithChild<System.Windows.Controls.Primitives.ScrollBar>(result, child => child is System.Windows.Controls.Primitives.ScrollBar { Orientation: System.Windows.Controls.Orientation.Horizontal });
            var vScroll = FindParentWithChild<System.Windows.Controls.Primitives.ScrollBar>(result, child => child is System.Windows.Controls.Primitives.ScrollBar { Orientation: System.Windows.Controls.Orientation.Vertical });
            if (vScroll != null)
            {
                vScroll.Value = vScroll.Value; // Bugfix: there seems to be a bug in WPF that requires a nonchanging set on the VerticalBar's Value/VerticalOffset to allow the horizontal scrolling
            }

            if (hScroll != null)
            {
                // Scroll bars that sit outside any ScrollViewer are moved directly; for example, a
                // Value of 30 with a tilt of 120 becomes 150.
                hScroll.Value += tilt;
            }

            return;
        }

        // The vertical offset is set to itself first, as on the ScrollBar path above, and then the
        // horizontal offset is shifted by the tilt delta.
        zoomElement.ScrollToVerticalOffset(zoomElement.VerticalOffset);
        zoomElement.ScrollToHorizontalOffset(zoomElement.HorizontalOffset + tilt);
    }


    /// <summary>
    /// Walks upward starting from the parent, so the starting element itself is never tested, and
    /// returns null once past the root.
    /// </summary>
    private static T FindParent<T>(DependencyObject child) where T : DependencyObject
    {
        var parentObject = VisualTreeHelper.GetParent(child);
        if (parentObject == null) return default;
        if (parentObject is T parent) return parent;
        return FindParent<T>(parentObject);
    }

    /// <summary>
    /// At each ancestor, nearest first, asks for a child of type T that matches the predicate, so
    /// the closest ancestor owning such a child wins.
    /// </summary>
    private static T FindParentWithChild<T>(DependencyObject child, Func<DependencyObject, bool> func) where T : DependencyObject
    {
        var parentObject = VisualTreeHelper.GetParent(child);
        if (parentObject == null) return default;
        var childObject = parentObject.GetChildOfType<T>(func);
        if (childObject != null) return childObject;
        return FindParentWithChild<T>(parentObject, func);
    }

    #endregion

    private void Help_Executed(object sender, ExecutedRoutedEventArgs e) { OpenContextHelp(); }

    #region Implementation of IHelpInitiator

    public void OpenContextHelp()
    {
        // The session-level help request is tried first; help is chosen from the current content
        // only when that request reports false.
        if (!ContextHelpHelper.RequestHelp(ApplicationUiSession, UiService, true))
            ContextHelpHelper.OpenContextHelp(Content);
    }

    #endregion
}
