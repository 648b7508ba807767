/*
 * A WPF user control that pairs a multi-select project explorer tree with a comment viewer. The
 * constructors that take a session and service store them, build the XAML, then wire the tree and
 * the viewer. Each selection change in the tree decides which comment medium the viewer shows.
 * Tree refreshes and key bindings are passed straight through to the tree control.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Specific;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    /// <summary>
    /// Interaction logic for ProjectExplorerBrowser.xaml
    /// </summary>
    public partial class ProjectExplorerBrowser : UserControl
    {
        #region Fields
        private MultiSelectProjectExplorerControl TreeControl;
        private TextMediumViewer CommentControl;

        private ProjectUiSession Session;
        private IUiService Service;

        private IEnumerable<Tag> Tags;

        public ObjectExplorerTreeType ExplorerType { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectExplorerBrowser"/> class.
        /// </summary>
        public ProjectExplorerBrowser()
        {
            // Only builds the XAML; TreeControl and CommentControl stay unset because
            // SetProperties is not called here.
            this.InitializeComponent();
        }

        public ProjectExplorerBrowser(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type)
        {
            this.ExplorerType = type;
            this.Service = service;
            this.Session = session;

            // The fields are assigned before InitializeComponent and SetProperties, because
            // SetProperties reads them when it configures the child controls.
            this.InitializeComponent();
            this.SetProperties();
        }

        public ProjectExplorerBrowser(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type, IEnumerable<Tag> tags)
        {
            this.ExplorerType = type;
            this.Service = service;
            this.Session = session;
            this.Tags = tags;

            this.InitializeComponent();
            this.SetProperties();
        }
        #endregion

        private void SetProperties()
        {
            this.TreeControl = this.ObjectExplorer;
            this.TreeControl.ExplorerType = this.ExplorerType;
            this.TreeControl.SetService(this.Service);
            // Tags are only pushed to the tree when the four-argument constructor supplied them;
            // otherwise the tree keeps its own value.
            if (this.Tags != null)
                this.TreeControl.Tags = this.Tags;
            this.TreeControl.SetSession(this.Session);
            this.TreeControl.MultiSelectionChangedEvent += this.TreeSelectionChanged;
            this.TreeControl.Commands.SetSession(this.Session, this.Service);

            this.CommentControl = this.Comments;
            // The explicit cast throws an InvalidCastException at runtime if the session is not a
            // ProjectSession.
            this.CommentControl.Session = (ProjectSession)this.Session;
        }

        #region Methods
        public void UpdateTree(IEnumerable<Tag> tags)
        {
            this.TreeControl.UpdateTree(tags);
        }
        public void SetupKeyBindings()
        {
            this.TreeControl.SetupKeyBindings();
        }
        private void TreeSelectionChanged()
        {
            List<ObjectExplorerTreeViewModel> selectedNodes = this.TreeControl.SelectedNodes.ToList();
            Medium medium = null;

            // The medium stays null for zero or several selected nodes, a node without an entity,
            // or an entity without comments. Only the first comment of a single selected entity is
            // shown.
            if (selectedNodes.Count == 1)
            {
                var firstElement = selectedNodes.FirstOrDefault();
                if (firstElement != null && firstElement.Entity != null && firstElement.Entity.HasComments)
                {
                    var firstComment = firstElement.Entity.Comments.FirstOrDefault();
                    if (firstComment != null)
                        medium = firstComment.Medium;
                }   
            }

            // A null medium is still assigned, so the viewer is updated for every selection
            // change, not only when a comment is found.
            this.CommentControl.Medium = medium;
        }
        #endregion
    }
}
