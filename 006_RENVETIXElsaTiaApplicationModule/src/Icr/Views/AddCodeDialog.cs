using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    /// <summary>
    /// Picks the codes that are added to a semantic domain.
    /// </summary>
    public sealed class AddCodeDialog : SelectItemsDialog<Tag>
    {
        public AddCodeDialog(ProjectUiSession session, IBasicUiService uiService, IEnumerable<Tag> availableTags)
            : base(availableTags, tag => tag.Name)
        {
        }

        public IReadOnlyList<Tag> SelectedTags => SelectedItems;
    }
}
