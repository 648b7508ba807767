/*
 * Declares abstract service entry points for dragging and dropping quotations, tags, tag groups
 * and users, a dialog service that collects variable values, and a deep-link action service. Each
 * static Execute rejects a null session and passes the call to session.ExecuteService, naming its
 * own abstract type as the service to resolve, so callers never construct these services
 * themselves. The dialog service adds ShowDialog helpers that build one of two parameter shapes,
 * and CheckParameters enforces those shapes. The deep-link service can be run from either a
 * project session or an application session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop
{
    /// <summary>
    /// Declares no Parameters of its own, so Parameters in Execute resolves to the type inherited
    /// from DragDropService&lt;Quotation&gt;.
    /// </summary>
    public abstract class QuotationDragDropService : DragDropService<Quotation>
    {
        public static ServiceResult<QuotationDragDropService, DragDropEffects?> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            // The result's value is a nullable DragDropEffects.
            return session.ExecuteService<QuotationDragDropService, Parameters, DragDropEffects?>(parameters);
        }

        /// <summary>
        /// Protected, so only subclasses construct it; it takes a ProjectUiSession, while Execute
        /// accepts any ProjectSession.
        /// </summary>
        protected QuotationDragDropService(ProjectUiSession session) : base(session)
        { }
    }
}

namespace RENVETIX.ElsaTia.UI.Services.DragDrop
{
    public abstract class ShowVariableValueDialogService : ServiceBase<ShowVariableValueDialogService.Parameters, IEnumerable<EntryHolder>>
    {
        public struct Parameters
        {
            /// <summary>
            /// MultipleVariables means one target with several variables, and MultipleTargets means
            /// one variable across several targets; CheckParameters enforces these counts.
            /// </summary>
            public enum TypeEnum
            {
                MultipleVariables,
                MultipleTargets
            }

            public Parameters(TypeEnum type, IUiService uiService, IEnumerable<Tag> variables,
                IEnumerable<LinkableItem> targets, IEnumerable<VariableValueHolder> defaultValues = null)
            {
                // Assigning a whole new value to this sets every backing field at once, so the
                // struct is fully assigned before its auto-properties are set in the object
                // initializer.
                this = new Parameters
                {
                    Type = type,
                    UiService = uiService,
                    Variables = variables,
                    Targets = targets,
                    DefaultValues = defaultValues
                };
            }

            public IUiService UiService { get; set; }
            public IEnumerable<Tag> Variables { get; set; }
            public IEnumerable<LinkableItem> Targets { get; set; }
            public IEnumerable<VariableValueHolder> DefaultValues { get; set; }
            public TypeEnum Type { get; set; }
        }

        public static ServiceResult<ShowVariableValueDialogService, IEnumerable<EntryHolder>> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<ShowVariableValueDialogService, Parameters, IEnumerable<EntryHolder>>(parameters);
        }

        public static IEnumerable<EntryHolder> ShowDialog(
            ProjectSession session,
            IUiService uiService,
            LinkableItem target,
            IEnumerable<Tag> variables,
            IEnumerable<VariableValueHolder> defaultValues = null)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));

            // The single target is wrapped in a one-element array so that the Targets count check
            // in CheckParameters passes for MultipleVariables.
            var parameters = new Parameters(Parameters.TypeEnum.MultipleVariables, uiService, variables,
                new LinkableItem[] { target }, defaultValues);

            // Returns only Result and discards the ServiceResult wrapper, so callers of this
            // helper cannot inspect anything else the service reports.
            return Execute(session, parameters).Result;
        }

        public static IEnumerable<EntryHolder> ShowDialog(
            ProjectSession session,
            IUiService uiService,
            Tag variable,
            IEnumerable<LinkableItem> targets,
            IEnumerable<VariableValueHolder> defaultValues = null)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));

            // Mirrors the other overload: the single variable becomes a one-element array, which
            // satisfies the Variables count of exactly one required for MultipleTargets.
            var parameters = new Parameters(Parameters.TypeEnum.MultipleTargets, uiService, new[] { variable },
                targets, defaultValues);

            return Execute(session, parameters).Result;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));

            if (parameters.Type == Parameters.TypeEnum.MultipleTargets)
            {
                // Count() enumerates the whole sequence. For example, MultipleTargets with two
                // tags in Variables throws ArgumentOutOfRangeException.
                if (parameters.Variables == null || parameters.Variables.Count() != 1)
                    throw new ArgumentOutOfRangeException(nameof(parameters.Variables));
            }
            else
            {
                // Any type other than MultipleTargets falls here, so MultipleVariables needs
                // exactly one target; an empty or null Targets throws.
                if (parameters.Targets == null || parameters.Targets.Count() != 1)
                    throw new ArgumentOutOfRangeException(nameof(parameters.Targets));
            }
        }
    }
}

namespace RENVETIX.ElsaTia.UI.Services.DragDrop
{
    public abstract class TagDragDropService : DragDropService<Tag, TagDragDropService.Parameters>
    {
        /// <summary>
        /// The new modifier hides the inherited Parameters, so TagDragDropService.Parameters and
        /// Execute use this subclass, which carries the hierarchy flag.
        /// </summary>
        public new class Parameters : DragDropServiceParameters<Tag>
        {
            public Parameters(IUiService uiService, Tag targetItem, DragEventArgs dragEventArgs, bool validateOnly, bool allowHierarchyModifications, IDropTarget dropTarget = null)
                : base(uiService, targetItem, dragEventArgs, validateOnly, dropTarget)
            {

                // The flag goes into AllowTagHierarchyModifications, a member of
                // DragDropServiceParameters<Tag>, because the base constructor call does not
                // accept it.
                AllowTagHierarchyModifications = allowHierarchyModifications;
            }
        }

        public static ServiceResult<TagDragDropService, DragDropEffects?> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<TagDragDropService, Parameters, DragDropEffects?>(parameters);
        }

        protected TagDragDropService(ProjectUiSession session) : base(session)
        { }
    }
}

namespace RENVETIX.ElsaTia.UI.Services.DragDrop
{
    public abstract class TagGroupDragDropService : DragDropService<TagGroup>
    {
        public static ServiceResult<TagGroupDragDropService, DragDropEffects?> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<TagGroupDragDropService, Parameters, DragDropEffects?>(parameters);
        }

        protected TagGroupDragDropService(ProjectUiSession session) : base(session)
        { }
    }
}

namespace RENVETIX.ElsaTia.UI.Services.DragDrop
{
    public abstract class UserDragDropService : DragDropService<User>
    {
        public static ServiceResult<UserDragDropService, DragDropEffects?> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<UserDragDropService, Parameters, DragDropEffects?>(parameters);
        }

        protected UserDragDropService(ProjectUiSession session) : base(session)
        { }
    }
}

namespace RENVETIX.ElsaTia.UI.Services.DeepLinks
{
    public abstract class DefaultDeepLinkActionService : ServiceBase<DefaultDeepLinkActionService.Parameters>
    {
        public ProjectUiSession ProjectSession { get; }
        public ApplicationUiSession ApplicationSession { get; }
        
        protected DefaultDeepLinkActionService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            ProjectSession = session;
            // The application session is taken from the project session, so ApplicationSession is
            // set whichever constructor runs.
            ApplicationSession = session.ApplicationUiSession;
        }

        protected DefaultDeepLinkActionService(ApplicationUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            // Built from an application session alone, ProjectSession stays null, so subclass code
            // cannot rely on it in that case.
            ApplicationSession = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
        }

        public static ServiceResult<DefaultDeepLinkActionService> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<DefaultDeepLinkActionService, Parameters>(parameters);
        }

        /// <summary>
        /// Overload for an application session, used where no project session is involved.
        /// </summary>
        public static ServiceResult<DefaultDeepLinkActionService> Execute(ApplicationUiSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<DefaultDeepLinkActionService, Parameters>(parameters);
        }

        public struct Parameters
        {
            /// <summary>
            /// URL is not stored separately. Reading it formats Reference, which gives null when
            /// Reference is null, so the value read back may differ in form from the string that
            /// was set.
            /// </summary>
            public string URL
            {
                get => Reference?.ToString();
                set
                {
                    // The boolean that TryCreate returns is ignored. Every set replaces Reference
                    // with the out value, even when parsing fails.
                    DeepReference.TryCreate(value, out var deepReference);
                    Reference = deepReference;
                }
            }

            public DeepReference Reference;
            public IUiService UiService;
            public bool WasMouseInitiated;
            public bool AllowDocumentViewerToTakeFocus;
        }
    }
}
