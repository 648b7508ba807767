/*
 * Backs a list control of NetworkView items. The default action opens the chosen view through
 * DefaultOpenNetworkViewService. NetworkViewDragDropService alone answers drag-and-drop, and its
 * result is returned without the extra NewGroupService step the group list uses. The query and
 * perform handlers make the same call and differ only in the boolean they pass.
 */
using System;
using System.Windows;
using System.Windows.Input;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using CommonCommands = RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus.CommonCommands;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    /// <summary>
    /// Interaction logic for NetworkViewList.xaml
    /// </summary>
    public partial class NetworkViewList : GenericListView
    {
        #region Constructor

        public NetworkViewList()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Properties

        public override Type ItemType => typeof(NetworkView);

        #endregion Properties

        #region Methods

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            // OpenMultiple is read from the keyboard when the action runs, so holding Ctrl while
            // activating a view makes it true. The direct cast to NetworkView throws for any other
            // item type.
            DefaultOpenNetworkViewService.Execute((ProjectSession)Session, new DefaultOpenNetworkViewService.Parameters
            {
                View = (NetworkView)item,
                OpenMultiple = Keyboard.Modifiers.HasFlag(ModifierKeys.Control)
            });
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            var group = item as NetworkView; // null = list background

            var resultFromDnDService = NetworkViewDragDropService.Execute((ProjectSession)Session,
                    new NetworkViewDragDropService.Parameters(UiService, group, e, true, this))
                .Result;
            // A null result is passed up unchanged, which the nullable query signature allows.
            return resultFromDnDService;
        }


        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            var group = item as NetworkView; // null = list background

            var resultFromDndService = NetworkViewDragDropService.Execute((ProjectSession)Session,
                    new NetworkViewDragDropService.Parameters(UiService, group, e, false, this))
                .Result;
            // Perform must return a non-nullable effect, so a null service result becomes
            // DragDropEffects.None, telling WPF the drop was not accepted.
            return resultFromDndService ?? DragDropEffects.None;
        }
        #endregion Methods
    }
}
