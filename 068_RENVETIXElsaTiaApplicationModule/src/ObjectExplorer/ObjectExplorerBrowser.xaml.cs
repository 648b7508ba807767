/*
 * A WPF user control that wraps a multi-select project explorer tree and exposes the entity of its
 * single selected node as the bindable SelectedEntity dependency property. The parameterized
 * constructors store the session, UI service, tree type and optional tags before
 * InitializeComponent runs. SetProperties then pushes these into the tree and subscribes to its
 * selection changes. Each selection change recomputes SelectedEntity from the tree's current
 * selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public partial class ObjectExplorerBrowser : UserControl
    {
        public ObjectExplorerTreeType ExplorerType { get; set; }

        /// <summary>
        /// Only loads the XAML; SetProperties is not run, so the tree gets no service, session or
        /// selection handler and TreeControl stays unassigned.
        /// </summary>
        public ObjectExplorerBrowser()
        {
            InitializeComponent();
        }

        public ObjectExplorerBrowser(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type)
        {
            ExplorerType = type;
            Service = service;
            Session = session;
            InitializeComponent();
            SetProperties();
        }

        public ObjectExplorerBrowser(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type, IEnumerable<Tag> tags)
        {
            ExplorerType = type;
            Service = service;
            Session = session;
            Tags = tags;
            InitializeComponent();
            SetProperties();
        }

        /// <summary>
        /// Must run after InitializeComponent, because ObjectExplorer is the element created from
        /// the XAML. Tags are only assigned when supplied, so with null tags the tree keeps its own
        /// Tags value.
        /// </summary>
        private void SetProperties()
        {
            TreeControl = ObjectExplorer;
            TreeControl.ExplorerType = ExplorerType;
            TreeControl.SetService(Service);
            if (Tags != null)
            {
                TreeControl.Tags = Tags;
            }
            TreeControl.SetSession(Session);
            TreeControl.MultiSelectionChangedEvent
                += TreeSelectionChanged;

            // The tree's commands receive the same session and service as the tree itself.
            TreeControl.Commands.SetSession(Session, Service);
        }

        public static readonly DependencyProperty SelectedEntityProperty =
            DependencyProperty.Register("SelectedEntity", typeof(Entity), typeof(ObjectExplorerBrowser), new PropertyMetadata(null));

        public Entity SelectedEntity
        {
            get { return (Entity)GetValue(SelectedEntityProperty); }
            set { SetValue(SelectedEntityProperty, value); }
        }

        public void SetupKeyBindings()
        {
            TreeControl.SetupKeyBindings();
        }

        /// <summary>
        /// Shows the given codes in the code tree.
        /// </summary>
        public void UpdateTree(IEnumerable<Tag> tags)
        {
            TreeControl.UpdateTree(tags);
        }

        private void TreeSelectionChanged()
        {
            // Materializing the selection once lets the count and the first element be read from
            // the same list.
            var nodes = TreeControl.SelectedNodes.ToList();
            // An entity is kept only for exactly one selected node, so selecting none or, for
            // example, two nodes clears SelectedEntity to null.
            if (nodes.Count == 1)
            {
                var node = nodes.FirstOrDefault();
                if (node != null && node.Entity != null)
                {
                    SelectedEntity = node.Entity;
                }
                else if (node == null || node.Entity == null)
                {
                    SelectedEntity = null;
                }
            }
            else
            {
                SelectedEntity = null;
            }
        }

        /// <summary>
        /// Assigned in SetProperties from the XAML-named ObjectExplorer element.
        /// </summary>
        private MultiSelectProjectExplorerControl TreeControl;
        private ProjectUiSession Session;
        private IUiService Service;
        private IEnumerable<Tag> Tags;
    }
}
