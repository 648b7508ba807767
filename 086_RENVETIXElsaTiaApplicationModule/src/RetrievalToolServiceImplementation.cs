/*
 * Opens the retrieval wizard as a floating window and reports which kind of search was opened.
 * InternalExecute copies the documents, groups, tags, tag groups and folders from the parameters
 * into lists for the wizard. It then shows the wizard through the parameters' UI service and
 * records one telemetry event chosen by the retrieval category.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
    using System.Collections.Generic;
    using System.Linq;

    using RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Folders;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Services;

    using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

    internal class RetrievalToolServiceImplementation : RetrievalToolService
    {
        public RetrievalToolServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Merit is always Good, so this service never declines a request.
            return new ServiceMerit(ServiceMerit.MeritEnum.Good);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            var isDocumentLevel = parameters.IsDocumentScope;
            // The collections are materialized with ToList, so the wizard gets fixed lists rather
            // than the callers' lazy sequences.
            var wizard = new RetrievalToolWizard(
                this.Session,
                parameters.Documents.ToList(),
                parameters.DocumentGroups.ToList(),
                parameters.RetrievalCategory,
                parameters.WindowsTitle,
                parameters.Tags.ToList(),
                parameters.TagGroups.ToList(),
                (parameters.Folders ?? new List<Folder>()).ToList(),
                isDocumentLevel);

            parameters.Service.OpenFloatingWindow(wizard, this.Session, parameters.Owner);
            // Telemetry is sent after the window is opened, so a failure while opening skips the
            // event.
            ReportTelemetry(parameters);
        }

        private void ReportTelemetry(Parameters parameters)
        {
            // There is no default branch: a category outside these four opens the wizard but sends
            // no telemetry.
            switch (parameters.RetrievalCategory) 
            {
                case RetrievalCategory.Text:
                    ITelemetry.TrackEvent("Feature.Search.Text.Opened");
                    break;
                case RetrievalCategory.ExpertSearch:
                    ITelemetry.TrackEvent("Feature.Search.Expert.Opened");
                    break;
                case RetrievalCategory.EntityRecognition:
                    ITelemetry.TrackEvent("Feature.Search.NER.Opened");
                    break;
                case RetrievalCategory.SentimentAnalysisAndEmotionDetection:
                    ITelemetry.TrackEvent("Feature.Search.Sentiment.Opened");
                    break;
            }  
        }
    }
}
