/*
 * Backs a list control showing NetworkViewGroup items, sending the default item action and
 * drag-and-drop to services through the Session and UiService it inherits from GenericListView.
 * The default action hands the group and the mouse flag to DefaultNetworkGroupActionService. Both
 * drop handlers first get a result from NetworkViewGroupDragDropService. They then pass that
 * result, with the target group, to the matching NewGroupService<NetworkViewGroup, NetworkView>
 * method, which returns the final effect.
 */
#region Using Directives

using System;
using System.Windows;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using CommonCommands = RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus.CommonCommands;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.Model.CoreModel;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    /// <summary>
    /// Interaction logic for NetworkViewGroupList.xaml
    /// </summary>
    public partial class NetworkViewGroupList : GenericListView
    {
        #region Constructor

        public NetworkViewGroupList()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Properties

        public override Type ItemType => typeof(NetworkViewGroup);


        #endregion Properties

        #region Methods

        /// <summary>
        /// The item is cast directly to NetworkViewGroup, so an item of any other type throws
        /// InvalidCastException instead of being skipped.
        /// </summary>
        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            DefaultNetworkGroupActionService.Execute((ProjectSession)Session,
                new DefaultNetworkGroupActionService.Parameters
                {
                    NetworkViewGroup = (NetworkViewGroup)item,
                    UiService = UiService,
                    WasMouseInitiated = wasMouseInitiated
                });
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            // The as cast also yields null for an item of another type, so such an item reaches
            // the services just like a background drop.
            var group = item as NetworkViewGroup; // null = list background
            // Passes true as the fourth argument, where the perform handler passes false, and
            // blocks on Result until the service task finishes.
            var resultFromDnDService = NetworkViewGroupDragDropService.Execute((ProjectSession)Session,
                    new NetworkViewGroupDragDropService.Parameters(UiService, group, e, true, this))
                .Result;

            // The service result is not returned directly; NewGroupService gets the final say on
            // the effect.
            return NewGroupService<NetworkViewGroup, NetworkView>.QueryDrop(e, group, Session, resultFromDnDService);
        }


        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            var group = item as NetworkViewGroup; // null = list background

            // Same call as the query handler except for the false argument.
            var resultFromDndService = NetworkViewGroupDragDropService.Execute((ProjectSession)Session,
                    new NetworkViewGroupDragDropService.Parameters(UiService, group, e, false, this))
                .Result;

            return NewGroupService<NetworkViewGroup, NetworkView>.PerformDrop(e, group, Session, UiService,
                resultFromDndService);
        }

        #endregion Methods
    }
}
