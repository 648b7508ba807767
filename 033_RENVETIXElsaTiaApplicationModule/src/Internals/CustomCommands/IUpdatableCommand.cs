/*
 * A WPF ICommand that can also be asked to refresh its UI.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal interface IUpdatableCommand : ICommand
    {
        void UpdateUi();
    }
}
