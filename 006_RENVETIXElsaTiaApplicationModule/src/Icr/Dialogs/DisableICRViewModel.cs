/*
 * Dialog content with its width set to 400 that keeps the username passed to its constructor;
 * nothing else in the class changes it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Dialogs;

public class DisableICRViewModel : DialogContentViewModel
{
    public DisableICRViewModel(string username)
    {
        DialogWidth = 400;
        Username = username;
    }

    public string Username { get; private set; }
}
