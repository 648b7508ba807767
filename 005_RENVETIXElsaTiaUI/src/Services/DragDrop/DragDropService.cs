/*
 * Defines the shared base for the typed drag-and-drop services and the parameter object that
 * carries one drag event into them. The two-type-argument base holds the UI session, rejects
 * missing parameters or UI service, and decides whether a drop counts as a link. The
 * one-type-argument class fixes the parameter type to its nested Parameters, which every
 * target-specific service derives from. DragDropServiceParameters reads the allowed effects, data
 * and key states from the WPF DragEventArgs once, at construction, and gives each drag its own
 * empty error and warning lists.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    /// <summary>
    /// The where clause ties the parameter type to the target type, so a service for one target
    /// cannot be given parameters built for another.
    /// </summary>
    public abstract class DragDropService<TTarget, TParameters> : ServiceBase<TParameters, DragDropEffects?>
        where TParameters : DragDropServiceParameters<TTarget> {
        public ProjectUiSession Session { get; }

        protected DragDropService(ProjectUiSession session) {
            Contract.RequiresNotNull(session, "session");
            Session = session;
        }

        /// <summary>
        /// UiService has a public setter, so a value that passed the constructor check can be
        /// cleared later; this check runs again on the parameters as handed to the service.
        /// </summary>
        protected override void CheckParameters(TParameters parameters) {
            Contract.RequiresNotNull(parameters, "parameters");
            Contract.RequiresNotNull(parameters.UiService, "UiService");
        }
        /// <summary>
        /// True only when Ctrl and Shift are both held and the drag source allows Link. For
        /// example, Ctrl alone with Link allowed gives false, and Ctrl+Shift without Link allowed
        /// also gives false.
        /// </summary>
        protected bool IsLinked(TParameters parameters) {
            return parameters.KeyStates.HasFlag(DragDropKeyStates.ControlKey)
                    && parameters.KeyStates.HasFlag(DragDropKeyStates.ShiftKey)
                    && parameters.AllowedEffects.HasFlag(DragDropEffects.Link);
        }
    } // DragDropService

    public abstract class DragDropService<TTarget> : DragDropService<TTarget, DragDropService<TTarget>.Parameters> {
        /// <summary>
        /// The constructor without a drop target forwards to the base overload whose optional
        /// dropTarget defaults, so DropTarget stays null.
        /// </summary>
        public new class Parameters : DragDropServiceParameters<TTarget> {
            public Parameters(IUiService uiService, TTarget targetItem, DragEventArgs dragEventArgs, bool validateOnly)
                : base(uiService, targetItem, dragEventArgs, validateOnly) {
            }
            public Parameters(IUiService uiService, TTarget targetItem, DragEventArgs dragEventArgs, bool validateOnly, IDropTarget dropTarget)
                :base(uiService, targetItem, dragEventArgs, validateOnly, dropTarget) {
            }
        } // Parameters

        protected DragDropService(ProjectUiSession session) : base(session) {
        } //DragDropService
    } // DragDropService

    /// <summary>
    /// AllowedEffects and KeyStates are enum values read once in the constructor, so later changes
    /// to the DragEventArgs do not reach them; Data keeps the event's data object reference.
    /// </summary>
    public class DragDropServiceParameters<TTarget> {
        public DragDropEffects AllowedEffects { get; set; }
        public IDataObject Data { get; set; }
        /// <summary>
        /// Get-only, but the lists themselves are mutable and start empty, so callers add to them
        /// rather than replace them.
        /// </summary>
        public List<ValidationError> ValidationErrors { get; }
        public List<ValidationWarning> ValidationWarnings { get; }
        public DragDropKeyStates KeyStates { get; set; }
        public TTarget TargetItem { get; set; }
        public IUiService UiService { get; set; }
        public bool ValidateOnly { get; set; }
        public bool AllowTagHierarchyModifications { get; set; }
        /// <summary>
        /// Set only by the constructor; null unless the caller passed a drop target.
        /// </summary>
        public IDropTarget DropTarget { get; }
        /// <summary>
        /// uiService and dragEventArgs must not be null; targetItem is not checked and may be null.
        /// </summary>
        public DragDropServiceParameters(IUiService uiService, TTarget targetItem, DragEventArgs dragEventArgs, bool validateOnly, IDropTarget dropTarget = null) {
            Contract.RequiresNotNull(uiService, "uiService");
            Contract.RequiresNotNull(dragEventArgs, "dragEventArgs");
            UiService = uiService;
            TargetItem = targetItem;
            AllowedEffects = dragEventArgs.AllowedEffects;
            Data = dragEventArgs.Data;
            KeyStates = dragEventArgs.KeyStates;
            ValidateOnly = validateOnly;
            DropTarget = dropTarget;
            ValidationErrors = new List<ValidationError>();
            ValidationWarnings = new List<ValidationWarning>();
        }
    }// DragDropServiceParameters
} // RENVETIX.ATLASti.UI.Services.DragDrop
