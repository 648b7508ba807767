/*
 * Command that can always execute and does nothing when executed; Default is a shared instance.
 */
namespace RENVETIX.ElsaTia.UI
{
    public class SeparatorUiCommand : UiCommandBase
    {
        public static readonly SeparatorUiCommand Default = new();

        public override bool CanExecute(object parameter) => true;

        public override void Execute(object parameter)
        {
        }
    }
}
