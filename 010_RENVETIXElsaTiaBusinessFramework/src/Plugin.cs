/*
 * Hooks text-document support into each new project session by registering text-specific
 * implementations for document adding, import pipelines, text enumeration and extraction,
 * associated information, document analysis and migration planning. All of the work happens in one
 * override that runs when the session is created, so these services are registered on the session
 * from that point on.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
	/// <summary>
	/// Derives from BusinessPluginBase and adds behaviour only through the session-creation hook;
	/// it keeps no state of its own.
	/// </summary>
	public class Plugin : BusinessPluginBase
	{
		/// <summary>
		/// Is called immediately after the project session object is created.
		/// Use this to register services with project session.
		/// </summary>
		/// <param name="session">Project session object.</param>
		public override void ProjectSessionCreated(ProjectSession session)
		{
			// The base implementation runs first, before any text service is registered on the
			// session.
			base.ProjectSessionCreated(session);
			// The supported-file-types provider is given the session, whereas the four
			// pipeline-step providers that follow are created without one.
			session.RegisterService(typeof(Model.BusinessModel.Documents.Adding.Services.GetSupportedFileTypesService), new GetSupportedTextFileTypesService(session));
			session.RegisterService(typeof(Model.BusinessModel.Documents.Adding.Services.GetPipelineStepsService), new GetTextPipelineStepsService());
			session.RegisterService(typeof(Model.BusinessModel.Documents.Adding.GetEndnoteImportPipelineStepsService), new GetTextEndnotePipelineStepsService());
			session.RegisterService(typeof(Model.BusinessModel.Documents.Adding.GetEvernoteImportPipelineStepsService), new GetTextEvernotePipelineStepsService());
			session.RegisterService(typeof(Model.BusinessModel.Documents.AssociatedDocuments.GetTranscriptImportPipelineStepsService), new GetTextTranscriptImportPipelineStepsService());
			// The text enumeration, location expansion, content iteration and media extraction
			// services are each constructed with the same session they are registered on.
			session.RegisterService(typeof(TextEnumerationService), new Services.TextMediumTextEnumerationService(session));
			session.RegisterService(typeof(TextualLocationExpansionService), new Services.TextMediumTextualLocationExpansionService(session));
			session.RegisterService(typeof(TextualContentIteratorService), new Services.TextMediumTextualContentIteratorService(session));
			session.RegisterService(typeof(MediaContentExtractionQueryFormatsService), new Services.TextMediaContentExtractionQueryFormatsService(session));
			session.RegisterService(typeof(MediaContentExtractionService), new Services.TextMediaContentExtractionService(session));
			session.RegisterService(typeof(CreateAssociatedInformationService), new Services.CreateTextAssociatedInformationService(session));
			// The analysis provider is keyed by a type from the BusinessFramework analysis
			// namespace and, like the pipeline-step providers, takes no session.
			session.RegisterService(typeof(BusinessFramework.Analysis.Services.DocumentAnalysisProviderService), new Services.TextDocumentAnalysisProviderService());
			// Seven migration-plan generators are registered under the one
			// GenerateProjectMigrationPlanService type, one call per generator, in the order
			// shown.
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectDocumentsMigrationPlanService());
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectMemosMigrationPlanService());
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectCommentsMigrationPlanService());
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectTextLocationsMigrationPlanService());
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectBrokenAtextLocationsMigrationPlanService());
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectBrokenAtextImageReferenceMigrationPlanService());
			session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectSynchroPointsMigrationPlanService());
		}
	}
}
