/*
 * View model for the switch-user dialog. The constructor records the current user's name, creates
 * a SwitchCurrentUserAction, lists the project's users without the root user and AI principals,
 * and sends a telemetry event. SwitchUser acts only when exactly one user is selected. It
 * validates the action, then either executes it and sets ActionCompleted, or sets ErrorText from
 * the first validation error. Each bindable property raises PropertyChanged only when its value
 * actually changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

public class SwitchCurrentUserDialogClient : INotifyPropertyChanged
{
    private readonly ProjectSession Session;
    private IReadOnlyCollection<User> _SelectedUsers;
    private UiString _ErrorText;
    private bool _ActionCompleted;

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChangedEventHandler handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public IReadOnlyCollection<User> SelectedUsers
    {
        get => _SelectedUsers;
        set
        {
            // Change is detected by reference, not content. A null assignment is replaced by an
            // empty list, except when the field is already null (as it is initially): then nothing
            // changes, it stays null and no event is raised.
            bool changed = (!ReferenceEquals(_SelectedUsers, value));
            _SelectedUsers = value;
            if(changed)
            {
                if(value == null)
                {
                    _SelectedUsers = new List<User>();
                }

                OnPropertyChanged(nameof(SelectedUsers));
            }
        }
    }

    public Project Project { get; }

    public List<User> Users { get; }

    public SwitchCurrentUserAction Action { get; }

    public string CurrentUsername { get; }

    public UiString ErrorText
    {
        get => _ErrorText;
        set
        {
            // Compared with the UiString inequality operator. Setting the same text again raises
            // no notification.
            bool changed = (_ErrorText != value);
            _ErrorText = value;
            if(changed)
            {
                OnPropertyChanged(nameof(ErrorText));
            }
        }
    }

    public bool ActionCompleted
    {
        get => _ActionCompleted;
        set
        {
            bool changed = (_ActionCompleted != value);
            _ActionCompleted = value;
            if(changed)
            {
                OnPropertyChanged(nameof(ActionCompleted));
            }
        }
    }

    /// <summary>
    /// Leaves Session, Project, Action, Users and CurrentUsername unset, so SwitchUser must not be
    /// relied on for an instance built this way.
    /// </summary>
    internal SwitchCurrentUserDialogClient()
    {
    }

    public SwitchCurrentUserDialogClient(ProjectSession session)
    {
        CurrentUsername = session.CurrentUser.Name;
        Session = session;
        Project = session.Project;
        Action = new SwitchCurrentUserAction(Session);
        // The root user is excluded by its fixed Id, and AI principals are excluded too, so only
        // ordinary users can be offered.
        Users = new List<User>(session.Project.Users.Where(u => (u.Id != BusinessDefaults.RootUserId) && !u.IsAiPrincipal()));
        ITelemetry.TrackEvent("Feature.Tools.SwitchUser");
    }

    internal void SwitchUser()
    {
        // Zero or several selected users end the call silently, without setting any error text.
        if((SelectedUsers == null) || (SelectedUsers.Count != 1))
        {
            return;
        }

        Action.NewCurrentUser = SelectedUsers.First();

        if(Action.IsValid())
        {
            // The switch runs in a work unit without a transaction, and ActionCompleted is set
            // only after Execute returns.
            Action.Execute(WorkUnit.CreateTransactionless());

            ActionCompleted = true;
        }
        else
        {
            UpdateErrorText();
        }
    }

    private void UpdateErrorText()
    {
        // Cleared first so a message from an earlier attempt does not linger. An error type that
        // is not handled below leaves the text empty.
        ErrorText = UiString.Empty;
        if(!Action.GetValidationErrors().Any())
        {
            return;
        }

        var error = Action.GetValidationErrors().First();

        if(error is RootUserMismatchError)
        {
            ErrorText = UiStrings.SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It.UiString();
        }

        if(error is MissingUserError)
        {
            ErrorText = UiStrings.SwitchCurrentUserDialogClient__No_user_selected〳Period〵_Please_select_a_user〳Period〵.UiString();
        }
    }
}
