/*
 * Defines the shared flow for services that build a viewer for a medium's document. Subclasses
 * supply the viewer through CreateDocumentViewer, and InternalExecute packs that viewer with its
 * input bindings and toolbar templates into one Result. A null from the subclass makes the whole
 * result null rather than a partial one. The static helpers check whether a medium's current
 * content is readable and dispatch the service through a project session.
 */
namespace RENVETIX.ElsaTia.UI.Services
{
    using ElsaTia.Common.Internal;
    using Documents.Viewer;
    using Common;
    using ElsaTia.Common.Services;
    using Model.CoreModel;
    using Model.MediaModel;
    using System.Windows.Input;
    using UI.ToolBars;

    /// <summary>
    /// The result type is nullable, so "no viewer could be made" is a plain null rather than a
    /// Result whose Viewer field is empty.
    /// </summary>
    public abstract class GetDocumentViewerService : ServiceBase<GetDocumentViewerService.Parameters, GetDocumentViewerService.Result?>
    {
        public struct Parameters
        {
            public Medium MultimediaMedium;
        }

        public struct Result
        {
            public IBasicDocumentViewer Viewer;
            public InputBindingCollection InputBindings;
            public ToolbarTemplateCollection ToolbarTemplates;
        }
        
        protected abstract IBasicDocumentViewer CreateDocumentViewer(Parameters parameters);
        /// <summary>
        /// Required non-null by the constructor, so subclasses and
        /// DocumentMediumIsAvailable(Parameters) can use it without checking.
        /// </summary>
        public ProjectUiSession Session { get; }

        protected GetDocumentViewerService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            this.Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            // Only the medium is checked here; the viewer factory and DocumentMediumIsAvailable
            // read it from these parameters.
            Contract.RequiresNotNull(parameters.MultimediaMedium, nameof(parameters.MultimediaMedium));
        }

        protected override Result? InternalExecute(Parameters parameters)
        {
            var viewer = this.GetNewViewer(parameters);
            
            if (viewer == null)
            {
                return null;
            }

            // The viewer is passed in so an override can bind commands to this viewer instance;
            // the default returns an empty, non-null collection.
            var inputBindings = this.GetInputBindings(viewer, parameters);
            // The default returns null, so consumers of Result must handle a missing
            // ToolbarTemplates value.
            var toolbars = this.GetToolbarTemplates();

            return new Result
            {
                Viewer = viewer,
                InputBindings = inputBindings,
                ToolbarTemplates = toolbars
            };
        }

        protected bool DocumentMediumIsAvailable(Parameters parameters)
        {
            // Passes this service's UI session as the project session for the content check.
            return DocumentMediumIsAvailable(this.Session, parameters.MultimediaMedium);
        }

        /// <summary>
        /// Returns false for a null medium or a medium with no current content handle; otherwise
        /// the answer is whether the session's read access reports the content as valid.
        /// </summary>
        public static bool DocumentMediumIsAvailable(Model.Core.ProjectSession projectSession, Medium multimediaMedium)
        {
            var mediaContentHandle = multimediaMedium?.CurrentContentHandle;
            
            if (mediaContentHandle == null)
            {
                return false;
            }

            return projectSession.GetContentReadAccess(mediaContentHandle).ValidateContent().ContentIsValid;
        }

        protected virtual IBasicDocumentViewer GetNewViewer(Parameters parameters)
        {
            // Delegates to the subclass; the null check below keeps the contract that a failed
            // creation yields null.
            var viewer = this.CreateDocumentViewer(parameters);

            if (viewer == null)
            {
                return null;
            }

            return viewer;
        }

        protected virtual InputBindingCollection GetInputBindings(IBasicDocumentViewer viewer, Parameters parameters)
        {
            return new InputBindingCollection();
        }

        protected virtual ToolbarTemplateCollection GetToolbarTemplates()
        {
            return null;
        }

        /// <summary>
        /// Dispatches by the abstract service type, so the session picks the implementation that
        /// handles the request.
        /// </summary>
        public static ServiceResult<GetDocumentViewerService, Result?> Execute(Model.Core.ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<GetDocumentViewerService, Parameters, Result?>(parameters);
        }
    }
}
