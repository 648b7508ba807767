/*
 * Plugin entry point that creates the project module and registers service implementations on
 * sessions. Each project session gets its tool services keyed by service type, each built with
 * that session. The application session gets a model download manager and a factory that builds
 * the preferences page.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;
using RENVETIX.ElsaTia.ApplicationModules.Tools.Services;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
  public class UiPlugin : UiPluginBase
  {
    public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
    {
      return new ProjectModule();
    }

    /// <summary>
    /// Calls the base handler first, then registers eleven services. The four OpenAIToolService
    /// entries are told apart only by their strategy type argument.
    /// </summary>
    public override void ProjectUiSessionCreated(ProjectUiSession session)
    {
        base.ProjectUiSessionCreated(session);

        session.RegisterService(typeof(SplitCodeService), new SplitCodeServiceImplementation(session));
        session.RegisterService(typeof(ConvertCodeToCodeCategoryService), new ConvertCodeToCodeCategoryServiceImplementation(session));
        session.RegisterService(typeof(RetrievalToolService), new RetrievalToolServiceImplementation(session));
        session.RegisterService(typeof(ConceptService), new ConceptServiceImplementation(session));
        session.RegisterService(typeof(OpinionMiningService), new OpinionMiningServiceImplementation(session));
        session.RegisterService(typeof(OpenAIToolService<AICodingStrategy>), new AICodingServiceImplementation(session));
        session.RegisterService(typeof(OpenAIToolService<AIIntentionalCodingStrategy>), new AIIntentionalCodingServiceImplementation(session));
        session.RegisterService(typeof(OpenAIToolService<AISummaryStrategy>), new AISummaryServiceImplementation(session));
        session.RegisterService(typeof(OpenAIToolService<ConversationalAIStrategy>), new ConversationalAIServiceImplementation(session));
        session.RegisterService(typeof(InsertQuotationService), new InsertQuotationServiceImplementation(session));
        session.RegisterService(typeof(ModelDownloadManagerService), new ModelDownloadManagerServiceImplementation(session));
    }

    /// <summary>
    /// The download manager here is a separate instance bound to the application session. The
    /// preferences factory builds a new ApplicationPreferences each time it is invoked.
    /// </summary>
    public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
    {
      session.RegisterService(typeof(ModelDownloadManagerService), new ModelDownloadManagerServiceImplementation(session));
      session.RegisterService(typeof(GetApplicationPreferencesService),
        new GetApplicationPreferencesServiceImplementation(
          (ApplicationUiSession ses, IUiService uiService) => new ApplicationPreferences(ses, uiService)));

      return true;
    }
  }
}
