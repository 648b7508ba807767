using System;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// Stand-in for a cut, copy or paste command that a content area does not offer: it can never
/// execute, so buttons and menu entries bound to it stay disabled.
/// </summary>
public class DefaultCutCopyPasteCommand : ICommand
{
    /// <summary>
    /// Never raised: the command never becomes executable.
    /// </summary>
    public event EventHandler CanExecuteChanged
    {
        add { }
        remove { }
    }

    public bool CanExecute(object parameter) => false;

    public void Execute(object parameter)
    {
    }
}
