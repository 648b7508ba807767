using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.DragAndDrop;

/// <summary>
/// Commands that run linking actions offered in drop menus.
/// </summary>
public static class LinkCommands
{
    /// <summary>
    /// Creates a command whose parameter is a <see cref="LinksCommandParameters"/>: it runs the
    /// actions, each passed through the parameters' action pre-processor first.
    /// </summary>
    public static ICommand CreateLinkCommand()
    {
        return new GenericCommand<LinksCommandParameters>(
            parameters => parameters?.Actions != null && parameters.UiService != null && parameters.Actions.CanExecute(),
            parameters => parameters.Actions.Execute(parameters.UiService, parameters.ActionPreProcessor));
    }
}
