/*
 * A WPF window that closes itself when the Close command reaches it, and records when it has
 * closed. SetSessions takes the application and project sessions; if only the project session is
 * given, the application session is taken from it. It then creates a UiServiceImplementation bound
 * to this window, or updates the existing one. If both sessions are null, the existing service is
 * left unchanged while both session properties become null.
 */
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.Framework.Windows;
using ICommand = System.Windows.Input.ICommand;

namespace RENVETIX.ElsaTia.UI.Framework;

public class IndependentWindow : Window, ICloseAwareWindow
{
    public IndependentWindow()
    {
        // Routes ApplicationCommands.Close to Close(). CanExecuteHandler is virtual, so subclasses
        // can decide when closing is allowed.
        var closeCommandBinding = new CommandBinding(ApplicationCommands.Close, CloseCommandHandler, CanExecuteHandler);
        CommandBindings.Add(closeCommandBinding);
    }

    public IUiService UiService { get; private set; }
    public ApplicationUiSession ApplicationUiSession { get; private set; }
    public ProjectUiSession ProjectUiSession { get; private set; }

    protected virtual void CanExecuteHandler(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = true;

    private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e) => Close();

    public void SetSessions(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
    {
        if (applicationSession == null && projectSession != null)
        {
            applicationSession = projectSession.ApplicationUiSession;
        }

        if (applicationSession != null)
        {
            CreateUiService(applicationSession, projectSession);
        }

        ApplicationUiSession = applicationSession;
        ProjectUiSession = projectSession;
    }

    private void CreateUiService(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
    {
        // The private setter means UiService only ever holds the object built below, so the cast
        // holds. UiService is null until the first call with a non-null application session.
        var uiService = (UiServiceImplementation)UiService;
        if (uiService == null)
        {
            uiService = new UiServiceImplementation(this, projectSession){ApplicationSession = applicationSession};

            UiService = uiService;
            return;
        }

        uiService.ApplicationSession = applicationSession;
        uiService.ProjectSession = projectSession;
    }

    public bool IsClosed { get; private set; }

    protected override void OnClosed(System.EventArgs e)
    {
        base.OnClosed(e);

        // This is set after base.OnClosed, so handlers of the Closed event still see false.
        IsClosed = true;
    }
}
