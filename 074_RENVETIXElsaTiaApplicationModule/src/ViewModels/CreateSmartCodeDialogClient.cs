using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Dialog client for creating a smart code.
    /// </summary>
    public class CreateSmartCodeDialogClient : CreateDialogClient
    {
        /// <summary>
        /// Create a smart code action.
        /// </summary>
        public CreateSmartTagAction Action { get; }

        /// <summary>
        /// Created smart code item.
        /// </summary>
        public Tag Tag { get; private set; }

        /// <summary>
        /// Current name property.
        /// </summary>
        public override string CurrentName => Action.Name;

        /// <summary>
        /// Term component containing the smart code.
        /// </summary>
        public TermComponent<Quotation> Term { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateSmartCodeDialogClient"/> class.
        /// </summary>
        /// <param name="session">The project session.</param>
        /// <param name="term">Term component used to create a smart code action.</param>
        public CreateSmartCodeDialogClient(ProjectSession session, TermComponent<Quotation> term)
        {
            Term = term;
            // The action is built once from the term; later name edits go through Validate, which
            // sets Action.Name.
            Action = new CreateSmartTagAction(session, Term);
            ExecuteUndoMessage = UiStrings.Global__Create_Smart_Code.UiString();
            ExecuteSavingChangesMessage = UiStrings.CreateSmartCodeDialogClient__Saving_Smart_Code.UiString();
            ButtonText = UiStrings.Global__Create.UiString();
            Title = UiStrings.Global__New_Smart_Code.UiString();
            Subtitle = UiStrings.CreateSmartCodeDialogClient__Create_a_new_smart_code_from_query_term〳Period〵.UiString();
        }

        /// <summary>
        /// Method for executing the action.
        /// Action business logic executes on separate thread.
        /// The thread is given the opportunity to:
        /// * Send notification messages to the calling thread.
        /// * Show error messages to the user after the asynchronous work unit terminates if there were errors.
        /// * Cancel future work by changing the Status property to "DataAccessStatus.Cancelled".
        /// * Report the percentage of work completed by periodically setting the (current, total) progress properties.
        /// * Inspect the current value of the LengthyOperationStatus object.
        ///    This value may change in time because the calling thread may set it to "Cancelled"
        ///    before the asynchronous operation completes. If Cancelled, then the method
        ///    should cancel its work, discard changes and return.
        /// The framework attaches the LengthyOperationWorkUnit object to
        /// this thread prior to invoking the method, hence the notion of current work.
        /// </summary>
        /// <param name="workUnit">The work item for the current thread.</param>
        /// <returns>A <see cref="WorkOutcome"/> with the result of the action execution.</returns>
        public override WorkUnit.WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
        {
            // Runs on the worker thread; Tag is only set once Execute returns, so it stays unset
            // if Execute throws.
            Tag = Action.Execute(workUnit);
            return WorkUnit.WorkOutcome.Success;
        }

        /// <summary>
        /// Returns the validation result of the action.
        /// </summary>
        public override bool IsValid => Action.IsValid();

        /// <summary>
        /// Returns the validation message.
        /// </summary>
        public override UiString Validate(string newName)
        { 
            // Every keystroke validation also updates the name the action will use when executed.
            Action.Name = newName;
            // A null UiString signals the name is acceptable.
            if (Action.CheckRules())
                return UiString.Null;

            // The first recognized error decides the message; a duplicate name takes priority over
            // an empty one if both are reported first in that order.
            foreach (var error in Action.GetValidationErrors())
            {
                if (error is InvalidCodeNameError)
                    return UiStrings.CreateSmartCodeDialogClient__The_name_already_exists〳Period〵.UiString();

                if (error is InvalidNameError)
                    return UiStrings.CreateSmartCodeDialogClient__Invalid_code_name_〳ParenOpen〵empty_or_only_blank_spaces〳ParenClose〵.UiString();
            }

            // Fallback for any validation error not matched above.
            return UiStrings.CreateSmartCodeDialogClient__Invalid_code_name.UiString();
        }
    }
}
