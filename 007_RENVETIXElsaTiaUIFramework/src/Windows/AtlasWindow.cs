using System;
using System.ComponentModel;
using System.Windows;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

/// <summary>
/// The program's ribbon window (main window and dialog windows): it holds the application and
/// project session it shows and the UI service that belongs to it, and tells when it is closed.
/// </summary>
public class AtlasWindow : RibbonWindow, IUiServiceProvider, ICloseAwareWindow, INotifyPropertyChanged
{
    public static readonly DependencyProperty ShowWhiteTitleProperty =
        DependencyProperty.Register(nameof(ShowWhiteTitle), typeof(bool), typeof(AtlasWindow), new PropertyMetadata(false));

    /// <summary>
    /// Whether the title bar is drawn in white (the welcome page and pages with a dark header).
    /// </summary>
    public bool ShowWhiteTitle
    {
        get { return (bool)GetValue(ShowWhiteTitleProperty); }
        set { SetValue(ShowWhiteTitleProperty, value); }
    }

    public static readonly DependencyProperty ShowGrayTitleProperty =
        DependencyProperty.Register(nameof(ShowGrayTitle), typeof(bool), typeof(AtlasWindow), new PropertyMetadata(false));

    /// <summary>
    /// Whether the title bar is drawn in gray; the project and welcome pages switch it off.
    /// </summary>
    public bool ShowGrayTitle
    {
        get { return (bool)GetValue(ShowGrayTitleProperty); }
        set { SetValue(ShowGrayTitleProperty, value); }
    }

    public IUiService UiService { get; private set; }
    public ApplicationUiSession ApplicationUiSession { get; private set; }
    public ProjectUiSession ProjectUiSession { get; private set; }

    /// <summary>
    /// With no application session, the project session's own ApplicationUiSession is used. The
    /// UI service is created on the first call that has an application session; later calls hand
    /// it the new sessions.
    /// </summary>
    public void SetSessions(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
    {
        if (applicationSession == null && projectSession != null)
        {
            applicationSession = projectSession.ApplicationUiSession;
        }

        if (applicationSession != null)
        {
            var uiService = (UiServiceImplementation)UiService;
            if (uiService == null)
            {
                UiService = new UiServiceImplementation(this, projectSession) { ApplicationSession = applicationSession };
            }
            else
            {
                uiService.ApplicationSession = applicationSession;
                uiService.ProjectSession = projectSession;
            }
        }

        ApplicationUiSession = applicationSession;
        ProjectUiSession = projectSession;
    }

    /// <summary>
    /// A new UI service that shows its dialogs from this window, for the given sessions.
    /// </summary>
    public IUiService CreateUiService(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
    {
        return new UiServiceImplementation(this, projectSession) { ApplicationSession = applicationSession };
    }

    /// <summary>
    /// A new UI service of this window for the window's own sessions.
    /// </summary>
    public IUiService CreateUiService()
    {
        return CreateUiService(ApplicationUiSession, ProjectUiSession);
    }

    /// <summary>
    /// Moves a UI service made by another window to this one, so that its dialogs are owned by
    /// this window (a primary item's service when the item starts floating).
    /// </summary>
    public void UpdateUiService(IUiService uiService)
    {
        if (uiService is UiServiceImplementation implementation)
        {
            implementation.Window = this;
        }
    }

    public bool IsClosed { get; private set; }

    /// <summary>
    /// IsClosed turns true only after base.OnClosed, so Closed handlers still read false.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);

        IsClosed = true;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises <see cref="PropertyChanged"/> for a plain property (such as a derived window's Ribbon).
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
