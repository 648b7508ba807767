/*
 * Opens the relation-type manager pane, or reuses the one already open. It activates the pane and,
 * when relation types are given, shows the requested category and relations in it. Unlike the
 * other services, it runs the whole open flow itself in InternalExecute.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public class OpenRelationTypeManagerServiceImplementation : OpenRelationTypeManagerService
    {
        #region Constructors

        public OpenRelationTypeManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #endregion Constructors

        #region Protected Methods

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Complete merit regardless of the parameters.
            return new ServiceMerit(ServiceMerit.MeritEnum.Complete);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // Reusing the first open RelationTypeManager keeps a second manager pane from being
            // opened.
            var primaryItem =
                Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
                    pi.Content is RelationTypeManager);

            // If the primary item is null, we need to create a new one
            if (primaryItem is null)
            {
                primaryItem = OpenNewRelationTypeManager(parameters);
            }

            // Checked again because AddItem may yield no item, and activating a null item would
            // throw.
            if (primaryItem != null)
            {
                primaryItem.MakeActive();

                // Category is passed even when it is null. Only a non-null RelationTypes
                // collection triggers the two show calls, category first.
                if (parameters.RelationTypes != null)
                {
                    ShowCategory(primaryItem, parameters.Category);
                    ShowRelation(primaryItem, parameters.RelationTypes);
                }
            }
        }

        #endregion Protected Methods

        #region Private Methods

        private PrimaryItem OpenNewRelationTypeManager(Parameters parameters)
        {
            // Uses the caller's preferred region if given, else the active region. Floating
            // defaults to false and the position to FloatingPosition.Default when the parameters
            // leave them null.
            var region = parameters.PreferredRegion ?? Session.MainWindow.PrimaryContent.ActiveRegion;

            var primaryItem = region.AddItem(
                new AddPrimaryItemParameters(
                    parameters.Caption,
                    new RelationTypeManager(Session),
                    parameters.Floating ?? false,
                    parameters.FloatingPosition ?? FloatingPosition.Default
                ),
                pi => InitializePrimaryItem(pi, parameters)
            );

            return primaryItem;
        }

        /// <summary>
        /// Runs as the AddItem callback. It sets only the icon, and only when IconPath is
        /// non-empty, so an empty path keeps the item's existing icon.
        /// </summary>
        private void InitializePrimaryItem(PrimaryItem primaryItem, Parameters parameters)
        {
            #region IconPath

            if (!string.IsNullOrEmpty(parameters.IconPath))
            {
                primaryItem.IconPath = parameters.IconPath;
            }
            #endregion IconPath
        }

        private void ShowCategory(PrimaryItem primaryItem, RelationCategory category)
        {
            // The hard cast to RelationTypeManagerViewModel throws if the manager's view model is
            // of another type. Non-manager content is skipped.
            if (primaryItem.Content is RelationTypeManager manager)
            {
                ((RelationTypeManagerViewModel)manager.ViewModel).ShowCategory(category);
            }
        }

        private void ShowRelation(PrimaryItem primaryItem, IEnumerable<RelationType> relations)
        {
            // Same checks as ShowCategory: other content is ignored, and a view model of the wrong
            // type throws.
            if (primaryItem.Content is RelationTypeManager manager)
            {
                ((RelationTypeManagerViewModel)manager.ViewModel).ShowRelation(relations);
            }
        }

        #endregion Private Methods
    }
}
