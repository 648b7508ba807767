/*
 * Lists memo groups so they can be added to a network, and passes the double-clicked group to an
 * AddNodeVM. AddMemoGroups rebuilds MemoGroupModels from the given groups and recomputes
 * SelectedMemoGroups from the view models that are checked. DoubleClick first sends the clicked
 * group to NodeVM, then reloads the list with the project's groups that are not yet in the
 * network. NetworkEntities must be set before a double click.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class AddMemoGroupControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour
    {
        public AddMemoGroupControlVM(ProjectSession  session)
        {
            Session = session;
            SelectedMemoGroups = new List<MemoGroup>();
        }
        #region Properties

        ProjectSession Session { get; }
        /// <summary>
        /// Null when the session is not a ProjectUiSession.
        /// </summary>
        public ProjectUiSession UiSession => Session as ProjectUiSession;

        public ObservableCollection<MemoGroupViewModel> MemoGroupModels
        {
            get { return (ObservableCollection<MemoGroupViewModel>)GetValue(MemoGroupModelsProperty); }
            set { SetValue(MemoGroupModelsProperty, value); }
        }
        public static readonly DependencyProperty MemoGroupModelsProperty =
            DependencyProperty.Register("MemoGroupModels", typeof(ObservableCollection<MemoGroupViewModel>), typeof(AddMemoGroupControlVM), new PropertyMetadata(null));

        public IGetNetworkEntities NetworkEntities { get; set; }
        public List<MemoGroup> SelectedMemoGroups { get; set; }

        public AddNodeVM NodeVM { get; set; }

        private IEnumerable<MemoGroup> MemoGroups { get; set; }

        #endregion

        #region Methods

        public void AddMemoGroups(IEnumerable<MemoGroup> memogroups)
        {
            MemoGroups = memogroups;
            MemoGroupModels = new ObservableCollection<MemoGroupViewModel>(MemoGroups.Select(d => new MemoGroupViewModel(d)).ToList());
            var checkedModels = MemoGroupModels.Where(mgvm => mgvm.IsChecked);
            // Overwrites any earlier selection, including the single group set by a double click,
            // with the groups whose view models are checked.
            SelectedMemoGroups = checkedModels.Select(mgvm =>mgvm.Group).ToList();
        }

        // Double click in tree
        public void DoubleClick(IEntityViewModel model)
        {


            SetEntityAsSelectedMemoGroup(model);
            NodeVM?.AddMemoGroups(SelectedMemoGroups);
            AddMemoGroups(GetMemoGroups());
        }

        // Return from tree to execute button
        public void ReturnPressed(IEntityViewModel model)
        {

            NodeVM?.AddEntitiys();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the project's groups and removes those already in the network, returning a fixed
        /// array rather than a lazy query.
        /// </summary>
        private IEnumerable<MemoGroup> GetMemoGroups()
        {
            var memogroups = new List<MemoGroup>(Session.Project.MemoGroups);
            var currentEntities = NetworkEntities.GetEntities();
            return memogroups.Where(mg => !currentEntities.Contains(mg)).ToArray();
        }
        private void SetEntityAsSelectedMemoGroup(IEntityViewModel model)
        {
            // Left empty when the clicked model's entity is not a MemoGroup, so NodeVM then
            // receives an empty list.
            SelectedMemoGroups = new List<MemoGroup>();

            if (model.Entity is MemoGroup memogroup)
            {
                SelectedMemoGroups.Add(memogroup);
            }
        }
        #endregion
    }
}
