/*
 * Backs a picker for document groups. It wraps each group in a DocumentGroupViewModel and treats
 * the checked ones as the selection. On double-click it hands the clicked group to an AddNodeVM,
 * then reloads from the project groups not yet in the network, so the added group drops out of the
 * list. Return forwards to AddNodeVM.AddEntitiys. NetworkEntities must be set before a
 * double-click, because the reload reads it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;

using System.Collections.Generic;
using System.Linq;
using System.Windows;

using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels {
	public class AddDocumentGroupControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour {

		public AddDocumentGroupControlVM(ProjectSession session) {
			this.Session = session;
			SelectedDocumentGroups = new List<DocumentGroup>();
		}

		/// <summary>
		/// Read-only and set only in the constructor.
		/// </summary>
		ProjectSession Session {
			get;
		}

		public ProjectUiSession UiSession => Session as ProjectUiSession;

		public static readonly DependencyProperty DocumentGroupModelsProperty = DependencyProperty.Register("DocumentGroupModels",
			typeof(ObservableCollection<DocumentGroupViewModel>), typeof(AddDocumentGroupControlVM), new PropertyMetadata(null));

		public ObservableCollection<DocumentGroupViewModel> DocumentGroupModels {
			get { return (ObservableCollection<DocumentGroupViewModel>)GetValue(DocumentGroupModelsProperty); }
			set { SetValue(DocumentGroupModelsProperty, value); }
		}

		public List<DocumentGroup> SelectedDocumentGroups { get; set; }

		public IGetNetworkEntities NetworkEntities { get; set; }
		public AddNodeVM NodeVM { get; set; }

		private IEnumerable<DocumentGroup> DocumentGroups { get; set; }

		/// <summary>
		/// Replaces the whole model collection. The selection is then recomputed from the new
		/// models' IsChecked state, and ToList fixes it at this moment.
		/// </summary>
		public void AddDocumentGroups(IEnumerable<DocumentGroup> documentgroups) {
			this.DocumentGroups = documentgroups;
			DocumentGroupModels = new ObservableCollection<DocumentGroupViewModel>(documentgroups
				.Select(d => new DocumentGroupViewModel(d))
				.ToList());
			var selectedDGs = DocumentGroupModels.Where(dgvm => dgvm.IsChecked);
			SelectedDocumentGroups = selectedDGs.Select(dgvm => dgvm.Group).ToList();
		}

		/// <summary>
		/// Order matters: the clicked group becomes the selection, NodeVM receives it, and then the
		/// list reloads. The reload also resets SelectedDocumentGroups from the fresh models, and
		/// it runs even when NodeVM is null.
		/// </summary>
		public void DoubleClick(IEntityViewModel model) {
			this.SetEntityAsSelectedDocumentGroup(model);
			this.NodeVM?.AddDocumentGroups(this.SelectedDocumentGroups);
			this.AddDocumentGroups(GetDocumentGroups());
		}

		public void ReturnPressed(IEntityViewModel model) {
			this.NodeVM?.AddEntitiys();
		}

		private IEnumerable<DocumentGroup> GetDocumentGroups() {
			// Copies the project groups, then excludes any group already present among the
			// network's entities.
			var documents = new List<DocumentGroup>(Session.Project.DocumentGroups);
			ISet<Entity> currentEntities = NetworkEntities.GetEntities();
			return documents.Where(dg => !currentEntities.Contains(dg)).ToArray();
		}

		/// <summary>
		/// Leaves the selection with at most one group. A clicked entity that is not a
		/// DocumentGroup empties it.
		/// </summary>
		private void SetEntityAsSelectedDocumentGroup(IEntityViewModel model) {
			SelectedDocumentGroups = new List<DocumentGroup>();
			if (model.Entity is DocumentGroup dg) {
				SelectedDocumentGroups.Add(dg);
			}
		}
	}
}
