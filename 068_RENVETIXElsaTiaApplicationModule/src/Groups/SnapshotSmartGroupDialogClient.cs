using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Groups
{
    /// <summary>
    /// Dialog client for resources snapshot smart groups creation
    /// </summary>
    public abstract class SnapshotSmartGroupDialogClient : CreateDialogClient
    {
        public abstract RENVETIX.ElsaTia.Model.CoreModel.Entity GetGroup();
    }

    /// <summary>
    /// Dialog client for resources snapshot smart groups creation
    /// Extends abstract dialog client: <see cref="SnapshotSmartGroupDialogClient"/>
    /// </summary>
    internal abstract class SnapshotSmartGroupDialogClient<TAction, TGroup> : SnapshotSmartGroupDialogClient
        where TAction : BusinessAction<TGroup, NoExecuteParameters>
        where TGroup : RENVETIX.ElsaTia.Model.CoreModel.Entity
    {
        /// <summary>
        /// Takes the source group's name and a counter.
        /// </summary>
        public static readonly UiString SnapshotNamePrototype = UiStrings.Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵.UiString();

        protected readonly TAction CreateAction;
        private readonly TGroup ExistingGroup;

        /// <summary>
        /// Sets the validate new name input
        /// </summary>
        protected abstract void SetNewName(string newName);

        /// <summary>
        /// Error message summary if the group must have name
        /// </summary>
        protected abstract UiString GroupMustHaveNameErrorMessage { get; }
        /// <summary>
        /// Error message summary if the group has invalid name
        /// </summary>
        protected abstract UiString GroupNameIsInvalidErrorMessage { get; }

        /// <summary>
        /// Gets all snapshot groups of the project
        /// </summary>
        protected abstract System.Collections.Generic.ISet<TGroup> GetAllGroups();

        public TGroup Group
        {
            get;
            private set;
        }

        public SnapshotSmartGroupDialogClient(TGroup existingGroup, TAction action)
        {
            Contract.RequiresNotNull(existingGroup, "existingGroup");
            Contract.RequiresNotNull(action, "action");

            ExistingGroup = existingGroup;
            CreateAction = action;
            Title = UiStrings.Global__Create_Snapshot.UiString();
            ButtonText = UiStrings.Global__Create_Snapshot.UiString();
        }

        public override RENVETIX.ElsaTia.Model.CoreModel.Entity GetGroup()
        {
            return Group;
        }

        public override bool IsValid
        {
            get { return CreateAction.IsValid(); }
        }

        public override UiString Validate(string newName)
        {
            // Without an action there is nothing to validate against, so an empty message is
            // returned instead of null.
            if (CreateAction == null)
            {
                return UiString.Empty;
            }

            // The action validates its stored input, so the name must be set before asking for
            // errors.
            SetNewName(newName);
            var validationResult = CreateAction.GetValidationErrors().FirstOrDefault();

            if (validationResult == null)
            {
                return UiString.Null;
            }

            // A name error becomes one of two messages: a blank or whitespace-only name gets the
            // "must have name" text, and any other rejected name gets the "invalid" text.
            if (validationResult is InvalidNameError)
            {
                if (string.IsNullOrWhiteSpace(newName))
                {
                    return GroupMustHaveNameErrorMessage;
                }

                return GroupNameIsInvalidErrorMessage;
            }

            //fallback for any other error that is not only name invalid error
            return validationResult.DefaultErrorText;
        }

        public override WorkOutcome ExecuteWorker(RENVETIX.ElsaTia.Model.Core.AsyncWorkUnit workUnit)
        {
            // The created group is kept so callers can read it through GetGroup after the dialog
            // runs.
            Group = CreateAction.Execute(workUnit);
            return WorkOutcome.Success;
        }

        /// <summary>
        /// Returns suggestion for the current name
        /// </summary>
        public override string CurrentName
        {
            get
            {
                string result;
                var i = 1;
                // The set is read once per call, so the loop checks names against that snapshot of
                // the project's groups.
                var existingGroups = GetAllGroups();
                do
                {
                    // The counter starts at 1 and rises until no group of the project has the same
                    // name, ignoring case in the current culture; if "Name [SN 1]" and "name [sn
                    // 2]" exist, the proposal uses 3.
                    result = string.Format(SnapshotNamePrototype, ExistingGroup.Name, i);
                    i++;
                }
                while (existingGroups.Any(grp => string.Equals(grp.Name, result, StringComparison.CurrentCultureIgnoreCase)));
                return result;
            }
        }
    }
}
