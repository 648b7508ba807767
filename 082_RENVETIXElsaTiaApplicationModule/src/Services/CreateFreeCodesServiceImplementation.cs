/*
 * Asks the user for names of new free codes and creates them inside a single work unit. The merit
 * query steps back when the target handles free-code creation itself, and otherwise claims the
 * request. Execution prompts via a dialog validated against the same action that later creates the
 * codes, then returns the entered names.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Common overrides that go to significate work on the MOD side.
    /// </summary>
    public class CreateFreeCodesServiceImplementation : CreateFreeCodesService
    {
        #region ctor
        /// <inheritdoc />
        public CreateFreeCodesServiceImplementation(ProjectUiSession session) : base(session)
        {
        }
        #endregion
        #region Overrides
        /// <inheritdoc />
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // With no target there is no competing handler, so this service takes full merit.
            if (parameters.Target == null)
            {
                return new ServiceMerit(ServiceMerit.MeritEnum.Full);
            }
            // Targets implementing IHandleCreateFreeCodes are left to other services.
            if (parameters.Target is IHandleCreateFreeCodes)
            {
                return new ServiceMerit(ServiceMerit.MeritEnum.ImNotTheBestCandidate);
            }

            return new ServiceMerit(ServiceMerit.MeritEnum.Full);
        }
        /// <inheritdoc />
        protected override string[] InternalExecute(Parameters parameters)
        {
            var createCodesAction = new CreateFreeCodesAction(Session);
            
            // The validation service wraps the action so name checks in the dialog use the same
            // action that performs the creation.
            var validations = new CreateFreeCodesValidationService(createCodesAction);
            string[] names = CreateFreeCodesDialog.PromptCodes(parameters.Service, validations);
            // A cancelled dialog returns null, which becomes an empty array and creates nothing.
            if (names == null)
            {
                return new string[0];
            }
            // Names must be set before the work unit runs, since Execute reads them.
            createCodesAction.CodeNames = names;

            parameters.Service.ExecuteWork(
                false,
                UiStrings.Global__Create_Free_Codes.UiString(),
                workUnit =>
                {
                    createCodesAction.Execute(workUnit);
                    return WorkUnit.WorkOutcome.Completed;
                });
            // The entered names are returned as given.
            return names;
        }
        #endregion Overrides

    }
}
