/*
 * Hosts the project-creation form. Assigning Session builds a CreateProjectViewModel, which
 * becomes the DataContext. When the view model reports a created project, the control closes the
 * enclosing backstage. If the session is still in progress, it then loads the new project library
 * and opens it. UiService and the backstage handling both read Session and its MainWindow, so
 * these must be set first.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls;

    using ApplicationLibrary = RENVETIX.ElsaTia.Model.Data.ProjectLibrary;

    public partial class CreateProjectControl
        : UserControl
    {
        /// <summary>
        /// Replaced each time Session changes, and each new instance has its ProjectCreated event
        /// wired to this control.
        /// </summary>
        CreateProjectViewModel ViewModel;
        public CreateProjectControl()
        {
            this.InitializeComponent();
			// Binds to the control itself until a Session arrives; SessionChanged then swaps in
			// the view model.
			this.DataContext = this;
        }

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Puts keyboard focus into the name field as soon as the control is loaded.
			ProjectNameBox.Focus();
		}

        #region Public Properties

        public ProjectUiSession Session
        {
			get { return (ProjectUiSession)this.GetValue(SessionProperty); }
			set { this.SetValue(SessionProperty, value); }
        }

		/// <summary>
		/// The change callback creates the view model, so the form has no view model until Session
		/// is assigned.
		/// </summary>
		public static readonly DependencyProperty SessionProperty =
			DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(CreateProjectControl), new PropertyMetadata(null, SessionChanged));

		private static void SessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CreateProjectControl control = (CreateProjectControl)d;
			control.SessionChanged();
		}

		private void SessionChanged()
		{
            // UiService is read here, so Session.MainWindow must already be set or this throws
            // InvalidOperationException.
            this.ViewModel = new CreateProjectViewModel(this.Session.ApplicationUiSession, this.UiService);
            this.DataContext = this.ViewModel;

            this.ViewModel.ProjectCreated += this.ViewModel_ProjectCreated;
		}

        public IUiService UiService
        {
            get
            {
                if (this.Session == null || this.Session.MainWindow == null)
                {
                    throw new InvalidOperationException("The UiService is currently not available. ".NlsNeutral());
                }
                return this.Session.MainWindow.UiService;
            }
        }

        private void ViewModel_ProjectCreated(object sender, CreateProjectViewModel.ProjectCreatedEventArgs e)
        {
            this.CloseBackstage();

			// An empty id means there is no library to open, but the backstage has already been
			// closed above.
			if (e.ProjectLibraryId != Guid.Empty)
			{
				// The library is opened only while the session is in progress and has an
				// application UI session.
				if (this.Session != null && this.Session.State == Model.Core.SessionState.InProgress && this.Session.ApplicationUiSession != null)
				{

					var action =
						new Model.BusinessModel.ApplicationLifecycle.LoadProjectLibraryAction(e.ProjectLibraryId, this.Session.ApplicationUiSession);

					// Loads through a transactionless work unit, then hands the library to the
					// application session to open with the window's UI service.
					ApplicationLibrary library = action.Execute(Model.Core.WorkUnit.CreateTransactionless());

					this.Session.ApplicationUiSession.OpenProject(library, this.UiService);
				}
			}
		}

        private void CloseBackstage()
        {
            var backstage = this.GetBackstage();
            if (backstage != null)
            {
                backstage.IsOpen = false;
            }
            else
            {
                this.Session.MainWindow.EnsureVisible();
            }
        }

        /// <summary>
        /// Returns the nearest Backstage at or above this control, or null when neither tree
        /// contains one. The logical tree is tried first, then the visual tree, which can reach a
        /// Backstage the logical parent chain misses.
        /// </summary>
        private Fluent.Backstage GetBackstage()
        {
            DependencyObject parentObject = this;
            while (parentObject != null)
            {
                Fluent.Backstage parent = parentObject as Fluent.Backstage;
                if (parent != null)
                {
                    return parent;
                }
                parentObject = LogicalTreeHelper.GetParent(parentObject);
            }

            parentObject = this;
            while (parentObject != null)
            {
                Fluent.Backstage parent = parentObject as Fluent.Backstage;
                if (parent != null)
                {
                    return parent;
                }
                parentObject = System.Windows.Media.VisualTreeHelper.GetParent(parentObject);
            }
            return null;
        }

        #endregion
    }
}
