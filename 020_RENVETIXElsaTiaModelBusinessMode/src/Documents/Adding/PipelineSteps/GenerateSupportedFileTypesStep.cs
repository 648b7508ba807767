/*
 * Fills the parameters' SupportedFileTypes map before the per-item pass. It maps each lower-cased,
 * dot-prefixed extension reported by the supported-file-types service to the distinct content
 * types reported for it. The per-item Execute is empty, so all of the work happens in the list
 * overload before it calls the base.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class GenerateSupportedFileTypesStep : PipelineProcessStep<AddDocumentsParameters, LocationWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IReadOnlyList<LocationWorkItem> items)
        {
            BuildSupportedFileTypesMap(pipelineInstance.Parameters);
            base.Execute(pipelineInstance, items);
        }

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item)
        {
            
        }

        private static void BuildSupportedFileTypesMap(AddDocumentsParameters parameters)
        {
            foreach (GetSupportedFileTypesService.FileTypeInfo info in GetSupportedFileTypesService.Execute(parameters.Session))
            {
                string extension = info.FileExtension;
                // Blank extensions are skipped.
                if (string.IsNullOrWhiteSpace(extension))
                    continue;

                // Keys are normalised, so "pdf" and ".PDF" both end up as ".pdf".
                if (!extension.StartsWith(".".NlsNeutral()))
                    extension = ".".NlsNeutral() + extension;

                List<MediaContentType> list = null;
                parameters.SupportedFileTypes.TryGetValue(extension.ToLower(), out list);
                if (list == null)
                {
                    list = new List<MediaContentType>();
                    parameters.SupportedFileTypes.Add(extension.ToLower(), list);
                }

                // A type reported twice for the same extension is stored once.
                if (!list.Contains(info.MediaContentType))
                    list.Add(info.MediaContentType);
            }
        }
    }
}
