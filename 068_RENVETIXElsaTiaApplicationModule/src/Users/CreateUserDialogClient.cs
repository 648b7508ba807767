/*
 * Dialog client for creating a user. Validate writes the typed name into a CreateUserAction and
 * turns that action's first validation error into a message. IsValid and ExecuteWorker both use
 * the same action, so they reflect the last name passed to Validate. ExecuteWorker runs the
 * action, stores the created User and commits.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

public class CreateUserDialogClient : CreateDialogClient
{
    public User User { get; private set; }

    readonly CreateUserAction CreateAction;

    public CreateUserDialogClient(ProjectSession session)
    {
        Title = UiStrings.Global__Create_User.UiString();
        ExecuteUndoMessage = UiStrings.Global__Create_User.UiString();
        // The action starts with a default new-user name taken from UiStrings.
        CreateAction = new CreateUserAction(UiStrings.CreateUserDialogClient__New_Name, session);
    }

    public override WorkUnit.WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
    {
        User = CreateAction.Execute(workUnit);
        return WorkUnit.WorkOutcome.Commit;
    }

    public override bool IsValid => CreateAction.IsValid();

    public override UiString Validate(string newName)
    {
        CreateAction.Name = newName;

        var firstError = CreateAction.GetValidationErrors().FirstOrDefault();
        // Returning UiString.Null signals that there is no error, so the name is acceptable.
        if(firstError == null)
            return UiString.Null;

        // An invalid-name error gets one of two messages. A blank or whitespace name gets "must
        // have a name"; any other rejected name gets the generic "cannot be used" text.
        if(firstError is Model.BusinessModel.InvalidNameError) //Invalid Name Error
        {
         if(string.IsNullOrWhiteSpace(newName))
            return UiStrings.CreateUserDialogClient__User_must_have_a_name〳Period〵.UiString();

         return UiStrings.Global__The_entered_name_cannot_be_used〳Period〵.UiString();
        }

        return firstError.DefaultErrorText;
    }
}
