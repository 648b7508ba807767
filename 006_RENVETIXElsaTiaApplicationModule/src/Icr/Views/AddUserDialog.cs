using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    /// <summary>
    /// Picks the users that become coders of the analysis.
    /// </summary>
    public sealed class AddUserDialog : SelectItemsDialog<User>
    {
        public AddUserDialog(IBasicUiService uiService, IEnumerable<User> availableUsers)
            : base(availableUsers, user => user.Name)
        {
        }

        public List<User> SelectedUsers => SelectedItems;
    }
}
