/*
 * Backs a list control of NetworkViewNode items whose one custom behaviour is simple search,
 * keeping nodes whose entity name contains the typed text.
 */
using System;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using CommonCommands = RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus.CommonCommands;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    /// <summary>
    /// Interaction logic for NetworkViewNodeList.xaml
    /// </summary>
    public partial class NetworkViewNodeList : GenericListView
    {
        #region Constructor

        public NetworkViewNodeList()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Properties

        public override Type ItemType => typeof(NetworkViewNode);

        #endregion Properties

        #region Methods

        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            // The && chain stops at the first null, so a node without an entity or name is
            // filtered out instead of throwing. Case is ignored under the current culture, so
            // "abc" keeps a node named "xABCy". Empty text gives index 0 and keeps every named
            // node.
            return obj => obj is NetworkViewNode networkViewNode &&
                          networkViewNode.Entity != null &&
                          networkViewNode.Entity.Name != null &&
                          networkViewNode.Entity.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
        }
        #endregion Methods
    }
}
