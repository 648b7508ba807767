using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    /// <summary>
    /// What the confirmation dialog of an AI tool shows before content is sent: how many items
    /// are analyzed, about how long it takes, and what is uploaded.
    /// </summary>
    public class ConfirmDialogViewModel
    {
        public ConfirmDialogViewModel(int numberOfEntities, uint approximateTimeInSeconds, OpenAIToolConfiguration configuration)
        {
            NumberOfEntities = numberOfEntities;
            ApproximateTimeInSeconds = approximateTimeInSeconds;
            Configuration = configuration;
        }

        /// <summary>
        /// The configuration of the tool that asks.
        /// </summary>
        public OpenAIToolConfiguration Configuration { get; }

        /// <summary>
        /// The number of selected documents or codes.
        /// </summary>
        public int NumberOfEntities { get; }

        /// <summary>
        /// The estimated duration of the analysis.
        /// </summary>
        public uint ApproximateTimeInSeconds { get; }

        /// <summary>
        /// The mode of the tool, which decides whether documents or codes are counted.
        /// </summary>
        public OpenAIToolMode ToolMode => Configuration.ToolMode;

        /// <summary>
        /// Whether an estimate was made, so that the estimated duration is shown.
        /// </summary>
        public bool NeedsEstimation => Configuration.NeedsEstimation;

        /// <summary>
        /// The estimate as a sentence, e.g. "Analyzing 3 documents will take approximately 2 minutes.".
        /// </summary>
        public string EstimateText => ConfirmDocumentMinutesStringConverter.GetConfrimationText(ToolMode, NumberOfEntities, ApproximateTimeInSeconds);

        /// <summary>
        /// Tells the user which content is uploaded.
        /// </summary>
        public string UploadConfirmationMessage => Configuration.UploadConfirmationMessage;
    }
}
