using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

/// <summary>
/// A free window that shows a <see cref="FloatingWindowContent"/>: it takes the content's title,
/// icon, startup location and default size, hands itself to the content as its main window, and
/// asks the content before it closes.
/// </summary>
internal sealed class FloatingWindow : IndependentWindow, IFloatingWindowServiceInterface
{
    private readonly FloatingWindowContent FloatingContent;

    private FloatingWindow(FloatingWindowContent content, ApplicationUiSession applicationSession, ProjectUiSession projectSession, Window owner)
    {
        FloatingContent = content;
        SetSessions(applicationSession, projectSession);

        if (owner != null)
        {
            Owner = owner;
        }

        SetBinding(TitleProperty, new Binding(nameof(FloatingWindowContent.Title)) { Source = content });
        SetBinding(IconProperty, new Binding(nameof(FloatingWindowContent.Icon)) { Source = content });
        WindowStartupLocation = content.StartupLocation;
        // The content's default size is used only when it names one.
        if (content.DefaultWidth > 0)
        {
            Width = content.DefaultWidth;
        }
        if (content.DefaultHeight > 0)
        {
            Height = content.DefaultHeight;
        }
        if (!content.ResizeWindow)
        {
            ResizeMode = ResizeMode.NoResize;
        }

        Content = content;
        content.BringToFrontEvent += ActivateWindow;
        content.SetMainWindow(this);
    }

    /// <summary>
    /// Opens a window for <paramref name="content"/> of a project session and returns it.
    /// </summary>
    public static Window OpenWindow(FloatingWindowContent content, ProjectUiSession session, Window owner)
    {
        var window = new FloatingWindow(content, session.ApplicationUiSession, session, owner);
        window.Show();
        return window;
    }

    /// <summary>
    /// Opens a window for <paramref name="content"/> of the application session.
    /// </summary>
    public static void OpenWindow(FloatingWindowContent content, ApplicationUiSession session, Window owner)
    {
        var window = new FloatingWindow(content, session, null, owner);
        window.Show();
    }

    /// <summary>
    /// Closes the window; the content is asked first (<see cref="FloatingWindowContent.OnClosing"/>).
    /// </summary>
    public void CloseWindow()
    {
        Close();
    }

    /// <summary>
    /// Brings the window to the front, restoring it when it is minimized.
    /// </summary>
    public void ActivateWindow()
    {
        if (WindowState == WindowState.Minimized)
        {
            WindowState = WindowState.Normal;
        }
        Activate();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        // The content may keep the window open (for instance while it has unsaved input).
        if (!FloatingContent.OnClosing())
        {
            e.Cancel = true;
        }
        base.OnClosing(e);
    }

    protected override void OnClosed(EventArgs e)
    {
        FloatingContent.BringToFrontEvent -= ActivateWindow;
        FloatingContent.OnClosed();
        base.OnClosed(e);
    }
}
