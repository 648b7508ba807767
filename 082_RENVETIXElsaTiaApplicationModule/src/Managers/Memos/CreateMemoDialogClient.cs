using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;

/// <summary>
/// Asks for the name of a new memo of a memo type and creates it, in a folder or linked to an
/// entity when one is given.
/// </summary>
public class CreateMemoDialogClient : CreateDialogClient
{
    private readonly CreateMemoAction Action;

    private readonly ProjectSession Session;

    private readonly Entity LinkTarget;

    /// <summary>
    /// A memo of <paramref name="memoType"/> in the project's memo folder.
    /// </summary>
    public CreateMemoDialogClient(ProjectSession session, MemoType memoType)
        : this(session, memoType, (Folder)null)
    {
    }

    /// <summary>
    /// A memo of <paramref name="memoType"/> in <paramref name="folder"/>.
    /// </summary>
    public CreateMemoDialogClient(ProjectSession session, MemoType memoType, Folder folder)
    {
        Session = session;
        Title = UiStrings.Global__New_Memo.UiString();
        ExecuteUndoMessage = UiStrings.Global__New_Memo.UiString();

        Action = new CreateMemoAction(session, memoType, folder);
    }

    /// <summary>
    /// A memo of <paramref name="memoType"/> that is linked to <paramref name="linkTarget"/> once
    /// created.
    /// </summary>
    public CreateMemoDialogClient(ProjectSession session, MemoType memoType, Entity linkTarget)
        : this(session, memoType, (Folder)null)
    {
        LinkTarget = linkTarget;
    }

    /// <summary>
    /// The name the memo gets; a name already used in the folder is made unique.
    /// </summary>
    public string Name
    {
        get => Action.Name;
        set
        {
            // A null name keeps the default name of the action.
            if (value != null)
            {
                Action.Name = value;
            }
        }
    }

    /// <see cref="CreateDialogClient.CurrentName"/>
    public override string CurrentName => Action.Name;

    /// <summary>
    /// The created memo; null until the dialog was executed.
    /// </summary>
    public Memo Memo { get; private set; }

    /// <see cref="GenericDialogClient.IsValid"/>
    public override bool IsValid => Action.IsValid();

    /// <see cref="CreateDialogClient.Validate"/>
    public override UiString Validate(string newName)
    {
        // The candidate name is pushed into the action first, because validation runs against the
        // action's current name.
        Action.Name = newName;
        Action.ClearValidationResults();

        var firstResult = Action.GetValidationResults().FirstOrDefault();
        return firstResult == null ? UiString.Null : firstResult.DefaultErrorText;
    }

    /// <see cref="GenericDialogClient.ExecuteWorker"/>
    public override WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
    {
        Memo = Action.Execute(workUnit);
        if (Memo == null)
        {
            return WorkOutcome.Error;
        }

        if (LinkTarget != null)
        {
            new AddMemoLinkAction(Session, Memo, LinkTarget).Execute(workUnit);
        }

        return WorkOutcome.Success;
    }
}
