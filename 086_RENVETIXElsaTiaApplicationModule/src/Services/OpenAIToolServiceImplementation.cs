/*
 * Concrete AI tool services, each pairing a strategy type with the configuration it builds; all
 * opening, reuse and telemetry come from the shared base class. Coding, intentional coding and
 * conversational AI pass the full selection and a new strategy instance to their configuration.
 * Summary passes the selection mode instead and also sets the source mode from whether any
 * code-based input was selected.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.Services
{
    using System.Linq;

    using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Services;

    internal class AICodingServiceImplementation : OpenAIToolServiceImplementation<AICodingStrategy>
    {
        public AICodingServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override OpenAIToolConfiguration CreateConfiguration(Parameters parameters)
        {
            // A new strategy instance is created for each configuration, so configurations never
            // share strategy state.
            return new OpenAICodingToolConfiguration(this.Session, parameters.Documents, parameters.DocumentGroups, parameters.Codes, parameters.CodeGroups, parameters.Folders, new AICodingStrategy());
        }
    }

    internal class AIIntentionalCodingServiceImplementation : OpenAIToolServiceImplementation<AIIntentionalCodingStrategy>
    {
        public AIIntentionalCodingServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override OpenAIToolConfiguration CreateConfiguration(Parameters parameters)
        {
            // Same inputs as AI coding; only the configuration and strategy types differ.
            return new OpenAIIntentionalCodingToolConfiguration(this.Session, parameters.Documents, parameters.DocumentGroups, parameters.Codes, parameters.CodeGroups, parameters.Folders, new AIIntentionalCodingStrategy());
        }
    }

    internal class AISummaryServiceImplementation : OpenAIToolServiceImplementation<AISummaryStrategy>
    {
        public AISummaryServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override OpenAIToolConfiguration CreateConfiguration(Parameters parameters)
        {
            // Unlike the other tools, the summary configuration is given the selection mode and no
            // strategy instance.
            var aiSummaryToolConfiguration = new OpenAISummaryToolConfiguration(this.Session, parameters.Documents, parameters.DocumentGroups, parameters.Codes, parameters.CodeGroups, parameters.Folders, parameters.SelectionMode);
            // Any code, code group or folder of codes selects code mode; for example, two
            // documents plus one code folder give Code, while documents and document folders alone
            // give Document.
            if (parameters.Codes.Any() ||
                parameters.CodeGroups.Any() ||
                parameters.Folders.Any(folder => folder.ContentType == Model.CoreModel.EntityType.Code))
            {
                aiSummaryToolConfiguration.SourceMode = AISourceMode.Code;
            }
            else
            {
                aiSummaryToolConfiguration.SourceMode = AISourceMode.Document;
            }

            return aiSummaryToolConfiguration;
        }
    }

    internal class ConversationalAIServiceImplementation : OpenAIToolServiceImplementation<ConversationalAIStrategy>
    {
        public ConversationalAIServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override OpenAIToolConfiguration CreateConfiguration(Parameters parameters)
        {
            // Built like the coding configurations, with the conversational strategy.
            return new ConversationalAIToolConfiguration(this.Session, parameters.Documents, parameters.DocumentGroups, parameters.Codes, parameters.CodeGroups, parameters.Folders, new ConversationalAIStrategy());
        }
    }
}
