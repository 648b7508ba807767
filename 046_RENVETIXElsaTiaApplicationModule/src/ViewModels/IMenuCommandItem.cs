/*
 * Describes a menu entry: whether it is a header, plus the command it runs and its parameters.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public interface IMenuCommandItem
    {
        bool IsHeader { get; }
        ICommand Command { get; }
        object CommandParameters { get; }
    }
}
