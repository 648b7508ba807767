/*
 * Minimal command contract: an availability check plus execution.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal interface ICustomRichEditCommand
    {
        bool CanExecute();
        void Execute();
    }
}
