/*
 * Wraps a RichEdit UI command for one custom command id, adding a public way to raise
 * CanExecuteChanged and showing the id in its text form.
 */
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;

internal class CustomRichEditUICommand : RichEditUICommand
{
    public CustomRichEditUICommand(RichEditControl richEdit, RichEditCommandId richEditCommandId) : base(richEdit, richEditCommandId) {}
        
    /// <summary>
    /// Lets callers make bound UI query CanExecute again.
    /// </summary>
    public void UpdateUi() => RaiseCanExecuteChanged();

    public override string ToString() => $"{base.ToString()} #{CommandId}";
}
