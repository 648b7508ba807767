/*
 * Contract for an object that supplies a WPF ICommand named CopyCommand.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI
{
    public interface ICopyProvider
    {
        ICommand CopyCommand { get; }
    }
}
