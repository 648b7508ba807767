#nullable disable
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
    using RENVETIX.ElsaTia.UI;

    /// <summary>
    /// A base type for a step within a <see cref="AIToolWorkflow"/>
    /// </summary>
    internal abstract class AIToolStep
    {
        #region Public Props

        /// <summary>
        /// Set once by the constructor and never changed.
        /// </summary>
        public OpenAIToolConfiguration Configuration { get; private set; } = null;

        /// <summary>
        /// If true, navigation to this step must do checks to
        /// ensure it navigates to the following steps.
        /// </summary>
        public bool SkipBackNavigation { get; set; }

        /// <summary>
        /// If true, a forward navigation request will trigger a need for
        /// a confirmation request
        /// </summary>
        public bool RequestForwardConfirmation { get; set; }

        /// <summary>
        /// If true, will close the wizard when the forward confirmation request is
        /// disagreed with.
        /// </summary>
        public bool CloseOnDisagreement { get; set; } = false;

        #endregion

        #region Constructors

        protected AIToolStep(OpenAIToolConfiguration configuration)
        {
            Configuration = configuration;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Plain steps have no content, so the view model treats them as non-page steps.
        /// </summary>
        public virtual object Content => null;

       public virtual void Enter(IUiService uiService)
        {
        }
        #endregion
    }

    /// <summary>
    /// A page step within the <see cref="AIToolWorkflow"/>
    /// </summary>
    /// <remarks>The content of this page step is type-safe</remarks>
    internal class AIToolPageStep : AIToolStep
    {
        /// <summary>
        /// A step that shows the given page, on the page's configuration.
        /// </summary>
        public AIToolPageStep(OpenAIBasePageViewModel page) : base(page.Configuration)
        {
            Page = page;
        }

        public OpenAIBasePageViewModel Page { get; }

        public override object Content => Page;

        /// <summary>
        /// Entered every time the step becomes current, including after going back.
        /// </summary>
        public override void Enter(IUiService uiService)
        {
            base.Enter(uiService);
            Page.Enter(uiService);
        }
    }
}
