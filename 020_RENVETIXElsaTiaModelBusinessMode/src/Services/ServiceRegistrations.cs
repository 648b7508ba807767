/*
 * Registers service instances on sessions, keyed by the type used to look each one up. An
 * application session gets only the authenticated-user action's registrations, while a project
 * session gets import pipeline step providers and survey-aware implementations. Both overloads
 * check the session for null before registering anything.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services;

/// <summary>
/// Contains the service registrations for application and project sessions.
/// </summary>
internal static class ServiceRegistrations
{
    internal static void RegisterServices(ApplicationSession session)
    {
        session.RequiresNotNull(nameof(session));

        CreateAuthenticatedUserAction.RegisterServices(session);
    }

    internal static void RegisterServices(ProjectSession session)
    {
        session.RequiresNotNull(nameof(session));

        // For these import step services, the key type and the instance type are the same; each
        // instance is created once here per project session.
        session.RegisterService(typeof(GetEvernoteImportPipelineStepsService), new GetEvernoteImportPipelineStepsService());
        session.RegisterService(typeof(GetEndnoteImportPipelineStepsService), new GetEndnoteImportPipelineStepsService());

        session.RegisterService(typeof(GetTranscriptImportPipelineStepsService), new GetTranscriptImportPipelineStepsService());

        // The survey implementation is registered under the general file types key, so lookups by
        // that key receive it, constructed with this session.
        session.RegisterService(typeof(GetSupportedFileTypesService), new GetSupportedSurveyFileTypesService(session));
        session.RegisterService(typeof(GetSurveyImportPipelineStepsService), new GetSurveyImportPipelineStepsService());

        // Unlike the import services, the standard steps are registered under the base pipeline
        // steps key.
        session.RegisterService(typeof(GetPipelineStepsService), new GetStandardPipelineStepsService());
        session.RegisterService(typeof(TextualContentIteratorService), new SurveyTextualContentIteratorService(session));
    }
}
