/*
 * Implements the opinion mining service by opening an OpinionMiningControl, built for the given
 * classification and entities, as a new primary item in the caller's region and making it active.
 * It always reports Good merit and records a telemetry event on each run. The way the window opens
 * comes from a saved integer setting, with Widget1 as the fallback when no setting is stored.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.Common.Services.ServiceMerit;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    public class OpinionMiningServiceImplementation : OpinionMiningService
    {
        public OpinionMiningServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(MeritEnum.Good);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            ITelemetry.TrackEvent("Feature.Analysis.OpinionMining");
         
            var opinionMinigngControl = new OpinionMiningControl(parameters.Classification, parameters.Entities.ToList(), Session);

            var parms = new AddPrimaryItemParameters(UiStrings.PDFDocumentToolbarTemplates__Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵.UiString(), opinionMinigngControl, false);
            parms.OpenOption = GetWindowOpenOption();

            PrimaryItem pItem = parameters.Region.AddItem(parms);
            // The icon path and activation are applied to the item that the region returned from
            // AddItem.
            pItem.IconPath = "UI/Commands/Documents/OpenOpinionMining".NlsNeutral();

            pItem.MakeActive();
        }

        private WindowOpenOption GetWindowOpenOption()
        {
            if (Session.ApplicationSession.HasSetting<int>(OpinionMiningControl.OpenOptionSetting))
            {
                // The setting is stored as an int and cast directly to WindowOpenOption, so a
                // stored number outside the enum passes through unchecked.
                return (WindowOpenOption)Session.ApplicationSession.GetSetting<int>(OpinionMiningControl.OpenOptionSetting);
            }
            else
            {
                return WindowOpenOption.Widget1;
            }
        }
    }
}
