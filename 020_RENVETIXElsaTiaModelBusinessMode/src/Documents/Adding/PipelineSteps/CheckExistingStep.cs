/*
 * Matches each incoming identifier group against media already in the project library, so that
 * re-added content can reuse an existing medium. Groups that failed or were already accepted are
 * skipped. Otherwise the library is searched by the requested file content identifier, and only
 * sources whose content still exists under the session's read access are considered. Each name
 * group then gets the medium that carries its name, or else the first one without a predecessor
 * link. If neither exists, ExistingMedium is left unchanged.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class CheckExistingStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
    {        
        protected override void Execute(
            PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            if (groupItem.Status == Status.Failed)
            {
                return;
            }
            
            if (groupItem.IsAccepted) return;

            var existing = pipelineInstance.Parameters.Session.Project.Library.FindMediaSource(groupItem.RequestedFileContentIdentifier);
            if (!existing.Any()) return;

            var active = existing.Where(ms => pipelineInstance.Parameters.Session.GetContentReadAccess(ms.Handle).ContentExists()).ToArray();
            if (!active.Any()) return;
                        
            foreach (var nameGroup in groupItem.NameGoups)
            {
                var name = nameGroup.Name;
                
                var accordingName = active.FirstOrDefault(ms=>ms.Medium.HasName(name));
                if (accordingName != null)
                {
                    nameGroup.ExistingMedium = accordingName.Medium;
                }
                else
                {
                    // This is the fallback when no active medium has this name: given two active
                    // sources, one linked to a predecessor and one not, the unlinked one is
                    // chosen.
                    var noPredecessor = active.FirstOrDefault(s=>s.Medium.PredecessorLink == null);
                    if (noPredecessor != null)
                    {
                        nameGroup.ExistingMedium = noPredecessor.Medium;
                    }
                }
            }            
        }
                
        public override UiString ProgressStatusText => UiStrings.CheckExistingStep__Checking_Existing_Documents.UiString();
    }
}
