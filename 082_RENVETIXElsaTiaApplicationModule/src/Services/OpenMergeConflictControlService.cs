/*
 * Opens a result view listing merge conflicts as a floating item in the main window's active
 * region and brings it forward. The parameters decide which of two view models is built. With no
 * merge-bundle action, the view is built from the duplicate action, the import library id and the
 * project name. Otherwise, it is built from the merge-bundle and duplicate actions. After the item
 * is activated, a one-shot handler on the main window's Activated event activates the item a
 * second time when the window next becomes active.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Service to add a merge conflict control to the main window.
    /// </summary>
    public class OpenMergeConflictControlService : ServiceBase<OpenMergeConflictControlService.Parameters>
    {
        #region Constructors

        /// <summary>
        /// Session
        /// </summary>
        public ProjectUiSession Session { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session"></param>
        public OpenMergeConflictControlService(ProjectUiSession session)
        {
            // A null session fails here, so every later use of Session can assume it is set.
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        #endregion Constructors

        #region Service Methods
        /// <summary>
        /// Service Parameters
        /// </summary>
        public struct Parameters
        {
            /// <summary>
            /// Preferred region
            /// </summary>
            public IPrimaryRegion PreferredRegion;

            /// <summary>
            /// Caption
            /// </summary>
            public UiString Caption;

            /// <summary>
            /// Floating option
            /// </summary>
            public bool? Floating;

            /// <summary>
            /// Floating position option
            /// </summary>
            public FloatingPosition? FloatingPosition;

            /// <summary>
            /// Icon path
            /// </summary>
            public string IconPath;

            /// <summary>
            /// Small Icon path
            /// </summary>
            public ImageSource SmallIcon;

            /// <summary>
            /// Conflicts
            /// </summary>
            public IEnumerable<MergeConflict> Conflicts;

            /// <summary>
            /// Duplicate action
            /// </summary>
            public DuplicateProjectLibraryAction DuplicateAction;

            /// <summary>
            /// Merge bundle action
            /// </summary>
            public MergeBundleToProjectAction MergeBundleAction;

            /// <summary>
            /// Library Id
            /// </summary>
            public Guid ImportLibraryId;

            /// <summary>
            /// The import project name
            /// </summary>
            public string ImportProjectName;
        }

        /// <see cref="ServiceBase{TParameters}.CheckParameters(TParameters)"/>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
            // Conflicts must be present, because both view-model constructors below receive it.
            Contract.RequiresNotNull(parameters.Conflicts, nameof(parameters.Conflicts));
            Contract.RequiresNotNull(parameters.ImportLibraryId, nameof(parameters.ImportLibraryId));
            // The project name is only passed to the view model on the duplicate path, yet it is
            // required on both paths.
            Contract.RequiresNotNull(parameters.ImportProjectName, nameof(parameters.ImportProjectName));
        }

        /// <see cref="ServiceBase{TParameters}.InternalExecute(TParameters)"/>
        protected override void InternalExecute(Parameters parameters)
        {
            // The item always goes into the currently active region; parameters.PreferredRegion is
            // not read.
            IPrimaryRegion preferredRegion = Session.MainWindow.PrimaryContent.ActiveRegion;

            // Floating defaults to true when the caller leaves it unset, unlike the word-cruncher
            // service, which always passes false.
            var floating = parameters.Floating ?? true;
            var floatingPosition = parameters.FloatingPosition ?? UI.FloatingPosition.Default;

            // ViewModel for result page
            MergeConflictResultControl mergeConflict = null;

            // A null MergeBundleAction selects the duplicate-library view. In that case
            // ImportLibraryId and ImportProjectName are used; on the other path they are ignored.
            if (parameters.MergeBundleAction == null)
            {
                mergeConflict = new MergeConflictResultControl(Session,
                        parameters.DuplicateAction, parameters.ImportLibraryId, parameters.ImportProjectName, parameters.Conflicts);
            }
            else
            {
                mergeConflict = new MergeConflictResultControl(Session,
                        parameters.MergeBundleAction, parameters.DuplicateAction, parameters.Conflicts);
            }

            // OpenOption is set to Floating regardless of the floating flag computed above.
            var primItem = preferredRegion.AddItem(new AddPrimaryItemParameters(
                parameters.Caption, mergeConflict, floating, floatingPosition)
            { OpenOption = WindowOpenOption.Floating });

            // Icons are assigned only when supplied, so a null value keeps the item's default icon
            // instead of clearing it.
            if (parameters.IconPath != null)
            {
                primItem.IconPath = parameters.IconPath;
            }

            if (parameters.SmallIcon != null)
            {
                primItem.SmallIcon = parameters.SmallIcon;
            }

            // The item is activated now; the handler below may activate it once more later.
            primItem.MakeActive();

            var mainWindow = Session.MainWindow.InternalWindow;

            // Bring the primative item to the front once only if nothing was brought to the front in the meantime.
            EventHandler onActivatedOnce = null;
            // The handler removes itself before doing anything else, so it runs on exactly one
            // Activated event. At that point it reactivates the item only if the item was not
            // discarded and is still floating. For example, if the user has docked or closed it by
            // then, nothing happens.
            onActivatedOnce = (s, e) =>
            {
                mainWindow.Activated -= onActivatedOnce;
                if (!primItem.Discarded && primItem.IsFloating)
                {
                    primItem.MakeActive();
                }
            };

            // Subscribing after the first MakeActive means the handler waits for the next
            // activation rather than reacting to this one.
            mainWindow.Activated += onActivatedOnce;
        }

        /// <see cref="ServiceBase{TParameters}.InternalQueryMerit(TParameters)"/>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Merit is fixed at Normal; parameters do not influence selection.
            return new ServiceMerit(ServiceMerit.MeritEnum.Normal);
        }

        /// <summary>
        /// Add a merge conflict control to the main window.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parameters"></param>

        public static ServiceResult<OpenMergeConflictControlService> Execute(
            ProjectSession session, Parameters parameters)
        {
            // The session must not be null; the service itself is resolved and run through the
            // session's ExecuteService.
            Contract.RequiresNotNull(session, nameof(session));
            return (session.ExecuteService<OpenMergeConflictControlService, Parameters>(parameters));
        }
        #endregion Service Methods
    }
}
