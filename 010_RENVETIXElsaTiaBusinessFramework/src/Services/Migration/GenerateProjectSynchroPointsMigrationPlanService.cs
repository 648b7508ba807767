namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.Migration;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using System.Linq;
    using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

    /// <summary>
    /// Plans the update of the text locations of transcript synchro points that are still stored
    /// in the legacy HTML form while their transcript already holds text content.
    /// </summary>
    internal class GenerateProjectSynchroPointsMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            foreach (Document document in parameters.Session.CurrentLibrary.Documents)
            {
                TranscriptExtension? transcriptExtension = document?.TranscriptExtension;
                if (transcriptExtension == null)
                {
                    continue;
                }

                TextLocation[] textLocations = transcriptExtension.SynchroPoints
                    .Select(synchroPoint => synchroPoint?.TextLocation)
                    .Where(textLocation => GenerateProjectTextLocationsMigrationPlanService.NeedsUpdate(document, textLocation))
                    .ToArray()!;
                if (textLocations.Length == 0)
                {
                    continue;
                }

                UiString info = string.Format(UiStrings.GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations〳Colon〵_〳0〵, document!.Name).UiString();
                // The order key 1200 places this after the quotation locations (1100).
                parameters.RegisterItem(1200, info, _ => GenerateProjectTextLocationsMigrationPlanService.UpdateTextLocations(parameters.Session, document, textLocations));
            }
        }
    }
}
