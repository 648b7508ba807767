/*
 * Runs the split-code dialog in convert-to-category mode for one source code, then applies the
 * chosen configuration as a single unit of work. The dialog is modal, with OK and Cancel buttons
 * whose labels and tooltip come from localized strings. Conversion happens only when the user
 * confirms and the resulting action reports itself valid.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.Services
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
    using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls;
    using RENVETIX.ElsaTia.UI.Services;

    using UiStrings = global::RENVETIX.ElsaTia.I18N.UiStrings;

    public class ConvertCodeToCodeCategoryServiceImplementation : ConvertCodeToCodeCategoryService
    {
        public ConvertCodeToCodeCategoryServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Merit is always Good, so the service is offered whatever the parameters.
            return new ServiceMerit(ServiceMerit.MeritEnum.Good);
        }

        protected override bool InternalExecute(Parameters parameters)
        {
            var service = parameters.Service;
            var sourceCode = parameters.SourceCode;

            // The SplitOperation value sets the control to convert the independent code into a
            // code category, not to an ordinary split.
            SplitCodeControl control = new SplitCodes.SplitCodeControl(this.Session, parameters.Service, SplitOperation.ConvertIndependentCodeToCodeCategory, parameters.SourceCode);
            // The title inserts the source code's LocalName into the localized format string.
            var title = (UiString)string.Format(UiStrings.Global__Split_Code_〳0〵_into_Subcodes, parameters.SourceCode.LocalName);

            ButtonsViewModel viewModel = new ButtonsViewModel(new ButtonsConfiguration 
            {
                  IsModal = true
                , ButtonsType = MessageButtons.OKCancel
                , OKButtonContent = UiStrings.Global__Split_Code.UiString()
                , OKButtonToolTip = UiStrings.Global__Create_new_codes_using_the_code_names_in_the.UiString()
                , CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });

            var atlasDialog = AtlasDialog.ModalDialog(control, title, viewModel);

            // ShowDialog returns a nullable bool; only an explicit true counts as confirmation, so
            // false and null both leave the project unchanged.
            if (parameters.Service.ShowDialog(atlasDialog) == true)
            {
                // The configuration is read from the control after it closes, so it holds the
                // user's final choices.
                var splitCodeCongiguration = control.Configuration;

                ConvertIndependentCodeToCodeCatagoryAction action = new ConvertIndependentCodeToCodeCatagoryAction(this.Session, splitCodeCongiguration);
                // An invalid configuration is skipped without a message, yet the telemetry below
                // still fires because it sits outside this check.
                if (action.IsValid())
                {
                    // The work unit runs the action and always reports Complete; the first
                    // argument passes false to ExecuteWork.
                    service.ExecuteWork(false, UiStrings.Global__Convert_Code_to_Category.UiString(), UiStrings.Global__Convert_Code_to_Category.UiString(), UiStrings.ConvertCodeToCodeCategoryServiceImplementation__Converted_Code_to_Category.UiString(), wu =>
                    {                        
                        action.Execute(wu);
                        return WorkUnit.WorkOutcome.Complete;
                    });
                }

                ITelemetry.TrackEvent("Feature.Tools.ConvertCodeToCodeCategory");
            }


            // Returns true whether the user confirmed, cancelled, or the action was invalid.
            return true;
        }
    }
}
