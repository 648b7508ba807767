/*
 * Builds handlers for three import/export actions on a project bundle model description: validate
 * it, normalize it, or do both. Each static method takes an ActionRequest and returns an async
 * delegate. When that delegate runs with an AsyncActionContext, it checks the request's oneof
 * case, passes the model description to the matching routine, and writes the outcome into the
 * ImportExport field of the context's action reply. The request is captured when the delegate is
 * built but is read only when the delegate runs.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.ImportExport;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport
{
    public sealed class ImportExportActionProcessor : AsyncActionProcessor
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static Func<AsyncActionContext, Task> ValidateProjectBundleModel(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                // The expected and actual oneof cases are compared by their enum names as strings,
                // and the handler reads its payload only after this check.
                Contract.RequiresEqual(ImportExportRequest.RequestOneofCase.ValidateProjectBundleModel.ToString(), actionRequest.ImportExport.RequestCase.ToString());

                var request = actionRequest.ImportExport.ValidateProjectBundleModel;

                // The synchronous validation is run through Task.Run, so the awaiting caller is
                // not blocked while it works.
                ProjectBundleModelValidation.ProjectBundleValidationResult result = await Task.Run(() => { return ProjectBundleModelValidation.ValidateProjectBundleModel(request.ModelDescription); });

                // WasValidated is sent alongside PassedValidation, so the reply can show whether
                // validation actually ran as well as whether it passed.
                actionContext.CoreEvent.ActionReply.ImportExport = new ImportExportReply { ValidateProjectBundleModel = new ImportExportReply.Types.ValidateProjectBundleModel { PassedValidation = result.IsValid, ValidationError = result.ValidationErrorMessage, WasValidated = result.WasValidated } };

                return;
            };
        }

        public static Func<AsyncActionContext, Task> NormalizeProjectBundleModel(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ImportExportRequest.RequestOneofCase.NormalizeProjectBundleModel.ToString(), actionRequest.ImportExport.RequestCase.ToString());
                var request = actionRequest.ImportExport.NormalizeProjectBundleModel;

                Stream outputStream = new MemoryStream();
                // Unlike the other two handlers, normalization runs synchronously on the calling
                // thread, writing into the in-memory stream.
                ProjectBundleModelNormalizer.NormalizeXml(request.ModelDescription, outputStream);
                // After writing, the stream sits at its end, so without this rewind the reader
                // would return an empty string.
                outputStream.Position = 0;
                string result = await new StreamReader(outputStream).ReadToEndAsync();

                actionContext.CoreEvent.ActionReply.ImportExport = new ImportExportReply { NormalizeProjectBundleModel = new ImportExportReply.Types.NormalizeProjectBundleModel { NormalizedModelDescription = result } };

                return;
            };
        }

        public static Func<AsyncActionContext, Task> ValidateAndNormalizeProjectBundleModel(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ImportExportRequest.RequestOneofCase.ValidateAndNormalizeProjectBundleModel.ToString(), actionRequest.ImportExport.RequestCase.ToString());

                var request = actionRequest.ImportExport.ValidateAndNormalizeProjectBundleModel;

                // The combined result carries both the validation outcome and the normalized text,
                // and all four values are copied into the reply.
                ProjectBundleValidatorAndNormalizer.ProjectBundleValidationAndNormalizationResult result = await Task.Run(() => { return ProjectBundleValidatorAndNormalizer.ValidateAndNormalize(request.ModelDescription); });

                actionContext.CoreEvent.ActionReply.ImportExport = new ImportExportReply { ValidateAndNormalizeProjectBundleModel = new ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel { PassedValidation = result.PassedValidation, ValidationError = result.ValidationError, WasValidated = result.WasValidated, NormalizedModelDescription = result.NormalizedModelDescription } };

                return;
            };
        }
    }
}
