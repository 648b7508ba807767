/*
 * Gathers the figures that a project's empty-state screen shows and the commands that open the
 * project's managers. Each displayed value is a dependency property tied to a path through the
 * Bind helper in the constructor: Session feeds Project, and Project feeds the name, comment
 * medium, counts and change-log values. Two derived values are set by change callbacks: a new
 * Project replaces the Quotations collection whose count is shown, and a new LastUpdatedOn
 * recomputes WasNeverEdited. The comment text is fetched lazily from the session and cached until
 * the comment medium changes. Every command can run only while IsSessionValid holds.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;


namespace RENVETIX.ElsaTia.UI.Controls.EmptyStates {
    public class ProjectEmptyStateViewModel: DependencyObject, INotifyPropertyChanged {
        /// <summary>
        /// Each Bind call ties a dependency property of this view model to a path read from the
        /// view model itself, so the values follow Session and Project without further code here.
        /// </summary>
        public ProjectEmptyStateViewModel() {
            // Project comes from Session and starts most paths below; setting it also runs
            // ProjectChanged, which replaces Quotations.
            Bind(ProjectProperty, self => self.Session.Project);
            Bind(ProjectNameProperty, self => self.Project.Name);
            Bind(ProjectCommentsMediumProperty, self => self.Project.Comment.Medium);
            Bind(NumberOfDocumentsProperty, self => self.Project.Documents.Count);
            Bind(NumberOfCodesProperty, self => self.Project.Tags.Count);
            // Unlike its neighbours this count reads the Quotations property, not Project, so it
            // changes once ProjectChanged has assigned a new collection.
            Bind(NumberOfQuotationsProperty, self => self.Quotations.Count);
            Bind(NumberOfMemosProperty, self => self.Project.Memos.Count);
            Bind(NumberOfNetworksProperty, self => self.Project.NetworkViews.Count);
            // The change log supplies the creator's name, the creation time and the last
            // modification time, which in turn drives WasNeverEdited.
            Bind(CreatedByProperty, self => self.Project.ChangeLog.CreationEntry.Author.Name);
            Bind(CreatedOnProperty, self => self.Project.ChangeLog.CreationEntry.Timestamp);
            Bind(LastUpdatedOnProperty, self => self.Project.ChangeLog.LastModificationEntry.Timestamp);
            Bind(CurrentUserProperty, self => self.Session.CurrentUser.Name);

            // Each command pairs a can-execute check, all of which call IsSessionValid, with an
            // action that hands Session to a manager service or to the comment editor.
            EditProjectComments = new GenericCommand(EditProjectComment_CanExecute, EditProjectComment_Executed);
            DocumentsCommand = new GenericCommand(OpenDocumentsManager_CanExecute, OpenDocumentsManager_Executed);
            CodesCommand = new GenericCommand(OpenTagsManager_CanExecute, OpenTagsManager_Executed);
            QuotationsCommand = new GenericCommand(OpenQuotationManager_CanExecute, OpenQuotationManager_Executed);
            MemosCommand = new GenericCommand(OpenMemosManager_CanExecute, OpenMemosManager_Executed);
            NetworksCommand = new GenericCommand(OpenNetworkViewsManager_CanExecute, OpenNetworkViewsManager_Executed);
        }

        #region Bindings
        /// <summary>
        /// Narrows the general Bind helper to paths starting at this view model, using the view
        /// model as both target and source.
        /// </summary>
        private void Bind(DependencyProperty property, System.Linq.Expressions.Expression<Func<ProjectEmptyStateViewModel, object>> path) {
            this.Bind(property, this, path);
        }
        #endregion

        #region properties
        #region DependencyProperties-backed

        // Session
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register(nameof(Session), typeof(ProjectUiSession), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Session is the input the owning control supplies; while it is null, IsSessionValid is
        /// false and every can-execute check returns false.
        /// </summary>
        public ProjectUiSession Session {
            get => (ProjectUiSession)GetValue(SessionProperty);
            set => SetValue(SessionProperty, value);
        }
        
        // Project
        public static readonly DependencyProperty ProjectProperty = DependencyProperty.Register(nameof(Project), typeof(Project), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(null, ProjectChanged));
        /// <summary>
        /// Publicly settable, but filled by the binding from Session.Project; its change callback
        /// keeps Quotations in step.
        /// </summary>
        public Project Project {
            get => (Project)GetValue(ProjectProperty);
            set => SetValue(ProjectProperty, value);
        }

        /// <summary>
        /// Static change callback that forwards the old and new values to the instance overload
        /// below.
        /// </summary>
        private static void ProjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ProjectEmptyStateViewModel)d).ProjectChanged((Project)e.OldValue, (Project)e.NewValue);
        }
        
        private void ProjectChanged(Project oldValue, Project newValue) {
            // The project is read through its quotation query context; the cast throws if the new
            // project does not implement IQueryContext<Quotation>. A null project leaves the cast
            // null and clears Quotations.
            Quotations = ((IQueryContext<Quotation>)newValue)?.AllQueryElements; 
        }
        
        // Project Name
        public static readonly DependencyProperty ProjectNameProperty = DependencyProperty.Register(nameof(ProjectName), typeof(string), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Filled from Project.Name; the private setter keeps outside code from writing it.
        /// </summary>
        public string ProjectName {
            get => (string)GetValue(ProjectNameProperty); 
            private set => SetValue(ProjectNameProperty, value); 
        }

        // Project Comments
        public static readonly DependencyProperty ProjectCommentsMediumProperty = DependencyProperty.Register(nameof(ProjectCommentsMedium), typeof(Medium), typeof(ProjectEmptyStateViewModel), 
            new PropertyMetadata(null, ProjectCommentsMediumChanged));
        /// <summary>
        /// Holds the comment medium, not its text; null means the project has no comment, which the
        /// change callback turns into ProjectHasComments being false.
        /// </summary>
        public Medium ProjectCommentsMedium {
            get => (Medium)GetValue(ProjectCommentsMediumProperty);
            private set => SetValue(ProjectCommentsMediumProperty, value);
        }

        private static void ProjectCommentsMediumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ProjectEmptyStateViewModel)d).ProjectCommentsMediumChanged((Medium)e.OldValue, (Medium)e.NewValue);
        }

        /// <summary>
        /// Clears the cached text so ProjectComments rereads it on its next access, then raises
        /// PropertyChanged for both plain properties, since neither is a dependency property that
        /// would notify by itself.
        /// </summary>
        private void ProjectCommentsMediumChanged(Medium oldValue, Medium newValue) {
            ProjectHasComments = newValue != null;
            _ProjectComments = null;
            OnPropertyChanged(nameof(ProjectHasComments));
            OnPropertyChanged(nameof(ProjectComments));
        }

        private string _ProjectComments;
        /// <summary>
        /// Loads the text on first read and caches it; with no session, no text document or no text
        /// the result is an empty string, which is cached too until the medium changes again.
        /// </summary>
        public string ProjectComments => _ProjectComments ??= Session?.GetTextDocument(ProjectCommentsMedium)?.Text ?? string.Empty;

        /// <summary>
        /// Set only by ProjectCommentsMediumChanged, so it stays false until a non-null medium
        /// arrives.
        /// </summary>
        public bool ProjectHasComments { get; private set; }

        public ICommand EditProjectComments { get; }
        
        // Number of Documents
        public static readonly DependencyProperty NumberOfDocumentsProperty = DependencyProperty.Register(nameof(NumberOfDocuments), typeof(int), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(0));
        /// <summary>
        /// Counts default to 0 until a binding supplies a value.
        /// </summary>
        public int NumberOfDocuments {
            get => (int)GetValue(NumberOfDocumentsProperty);
            private set => SetValue(NumberOfDocumentsProperty, value);
        }
        public ICommand DocumentsCommand { get; }
        
        // Number of Codes
        public static readonly DependencyProperty NumberOfCodesProperty = DependencyProperty.Register(nameof(NumberOfCodes), typeof(int), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(0));
        public int NumberOfCodes {
            get => (int)GetValue(NumberOfCodesProperty);
            private set => SetValue(NumberOfCodesProperty, value);
        }
        public ICommand CodesCommand { get; }

        // Quotations
        public static readonly DependencyProperty QuotationsProperty = DependencyProperty.Register(nameof(Quotations), typeof(QueryCollection<Quotation>), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Replaced as a whole by ProjectChanged; it is null when Project is null, and its Count
        /// feeds NumberOfQuotations.
        /// </summary>
        public QueryCollection<Quotation> Quotations {
            get => (QueryCollection<Quotation>)GetValue(QuotationsProperty);
            set => SetValue(QuotationsProperty, value);
        }

        // Number of Quotations
        public static readonly DependencyProperty NumberOfQuotationsProperty = DependencyProperty.Register(nameof(NumberOfQuotations), typeof(int), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(0));
        public int NumberOfQuotations {
            get => (int)GetValue(NumberOfQuotationsProperty);
            private set => SetValue(NumberOfQuotationsProperty, value);
        }
        public ICommand QuotationsCommand { get; }

        // Number of Memos
        public static readonly DependencyProperty NumberOfMemosProperty = DependencyProperty.Register(nameof(NumberOfMemos), typeof(int), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(0));
        public int NumberOfMemos {
            get => (int)GetValue(NumberOfMemosProperty);
            private set => SetValue(NumberOfMemosProperty, value);
        }
        public ICommand MemosCommand { get; }

        // Number of Networks
        public static readonly DependencyProperty NumberOfNetworksProperty = DependencyProperty.Register(nameof(NumberOfNetworks), typeof(int), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(0));
        public int NumberOfNetworks {
            get => (int)GetValue(NumberOfNetworksProperty);
            private set => SetValue(NumberOfNetworksProperty, value);
        }
        public ICommand NetworksCommand { get; }
        
        public static readonly DependencyProperty CreatedByProperty = DependencyProperty.Register(nameof(CreatedBy), typeof(string), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(null));
        public string CreatedBy {
            get => (string)GetValue(CreatedByProperty);
            private set => SetValue(CreatedByProperty, value);
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until the change log supplies a creation time.
        /// </summary>
        public static readonly DependencyProperty CreatedOnProperty = DependencyProperty.Register(nameof(CreatedOn), typeof(DateTime), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(DateTime.MinValue));
        public DateTime CreatedOn {
            get => (DateTime)GetValue(CreatedOnProperty); 
            private set => SetValue(CreatedOnProperty, value); 
        }

        /// <summary>
        /// Its change callback derives WasNeverEdited: a last modification time of
        /// DateTime.MinValue, as in the default, gives true, while any later time, say one hour
        /// after MinValue, gives false.
        /// </summary>
        public static readonly DependencyProperty LastUpdatedOnProperty = DependencyProperty.Register(nameof(LastUpdatedOn), typeof(DateTime), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(DateTime.MinValue, LastUpdatedOnChanged));
        public DateTime LastUpdatedOn {
            get => (DateTime)GetValue(LastUpdatedOnProperty);
            private set => SetValue(LastUpdatedOnProperty, value);
        }

        private static void LastUpdatedOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ProjectEmptyStateViewModel)d).WasNeverEdited = (DateTime)e.NewValue == DateTime.MinValue;
        }

        /// <summary>
        /// Defaults to true to match the default LastUpdatedOn of DateTime.MinValue; it is
        /// recomputed only when LastUpdatedOn changes.
        /// </summary>
        public static readonly DependencyProperty WasNeverEditedProperty = DependencyProperty.Register(nameof(WasNeverEdited), typeof(bool), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(true));
        public bool WasNeverEdited {
            get => (bool)GetValue(WasNeverEditedProperty);
            set => SetValue(WasNeverEditedProperty, value); 
        }

        public static readonly DependencyProperty CurrentUserProperty = DependencyProperty.Register(nameof(CurrentUser), typeof(string), typeof(ProjectEmptyStateViewModel), new PropertyMetadata(null));
        public string CurrentUser {
            get => (string)GetValue(CurrentUserProperty);
            private set => SetValue(CurrentUserProperty, value);
        }
        #endregion
        #endregion

        /// <summary>
        /// Read from ApplicationInformation on each access and never bound, so it raises no change
        /// notification.
        /// </summary>
        public string AppVersion => ApplicationInformation.VersionString;

        /// <summary>
        /// Each manager command has the same shape: it can run under IsSessionValid and, when run,
        /// passes the current Session to the matching manager service.
        /// </summary>
        private bool OpenDocumentsManager_CanExecute() => IsSessionValid();
        private void OpenDocumentsManager_Executed() => OpenDocumentsManagerService.Execute(Session);

        private bool OpenTagsManager_CanExecute() => IsSessionValid();
        private void OpenTagsManager_Executed() => OpenTagsManagerService.Execute(Session);

        private bool OpenMemosManager_CanExecute() => IsSessionValid();
        private void OpenMemosManager_Executed() => OpenMemosManagerService.Execute(Session);

        private bool OpenQuotationManager_CanExecute() => IsSessionValid();
        private void OpenQuotationManager_Executed() => OpenQuotationsManagerService.Execute(Session);

        private bool OpenNetworkViewsManager_CanExecute() => IsSessionValid();
        private void OpenNetworkViewsManager_Executed() => OpenNetworkViewsManagerService.Execute(Session);

        /// <summary>
        /// All four conditions must hold: a session exists, its state is Active, it has a current
        /// library and it has a project; the null check comes first so the later reads cannot fail
        /// on a null session.
        /// </summary>
        protected bool IsSessionValid() => Session != null && Session.State == SessionState.Active && Session.CurrentLibrary != null && Session.Project != null;

        private bool EditProjectComment_CanExecute() => IsSessionValid(); 
        /// <summary>
        /// Opens the comment editor for the session's project, reaching the UI service by casting
        /// Session.MainWindow to IUiServiceHost; that cast throws if the main window does not
        /// implement the interface.
        /// </summary>
        private void EditProjectComment_Executed() => CommentaryControl.EditComment(Session.Project, Session, ((IUiServiceHost)Session.MainWindow).UiService, true, null);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by ProjectCommentsMediumChanged for ProjectHasComments and ProjectComments, while
        /// the dependency properties above notify bindings through the property system.
        /// </summary>
        protected void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
