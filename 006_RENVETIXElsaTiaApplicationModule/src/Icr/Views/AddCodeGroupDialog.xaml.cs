/*
 * Lets the user pick tag groups. Each group passed in is wrapped in a TagGroupViewModel for the
 * list to bind to. The dialog closes with SelectedTagGroups holding either every checked group or
 * the single double-clicked group. The parameterless constructor leaves TagGroupModels null and
 * sets neither the data context nor the list consumer.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    /// <summary>
    /// Interaction logic for AddCodeGroupDialog.xaml
    /// </summary>
    public partial class AddCodeGroupDialog : NormalDialog, IDoubleClickConsumer
    {
        public List<TagGroupViewModel> TagGroupModels { get; }
        public List<TagGroup> SelectedTagGroups { get; private set; }

        public AddCodeGroupDialog()
        {
            InitializeComponent();
        }

        public AddCodeGroupDialog(IEnumerable<TagGroup> tagGroupList)
        {
            // ToList fixes one set of view models, so check states read later belong to the same
            // instances the list showed.
            TagGroupModels = tagGroupList.Select(t => new TagGroupViewModel(t, null)).ToList();
            DataContext = this;

            InitializeComponent();
            // Registering as consumer routes double-clicks in the list to DoubleClickedOnto.
            TagGroupList.Consumer = this;
        }

        private void AddTagGroups(object sender, System.Windows.RoutedEventArgs e)
        {
            // Order follows TagGroupModels, and nothing checked yields an empty list.
            var checkedModels = TagGroupModels.Where(tvm => tvm.IsChecked);
            SelectedTagGroups = checkedModels.Select(tgvm => tgvm.Group).ToList();
            DialogResult = true;
        }

        public void DoubleClickedOnto(IEntityViewModel model)
        {
            // A double-click replaces any earlier selection, and a non-TagGroup entity still
            // closes the dialog, with an empty list.
            SelectedTagGroups = new List<TagGroup>();
            if (model.Entity is TagGroup tagGroup)
            {
                SelectedTagGroups.Add(tagGroup);
            }

            DialogResult = true;
        }
    }
}
