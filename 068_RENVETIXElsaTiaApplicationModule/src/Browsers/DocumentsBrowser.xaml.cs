using DevExpress.Mvvm.POCO;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
  /// <summary>
  /// Documents browser class
  /// </summary>
  public partial class DocumentsBrowser : DocumentBrowserBase, IRemembersLastWindowPosition
  {
    /// <summary>
    /// Open option application setting for the DocumentsBrowser
    /// </summary>
    public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{72B15885-AB6A-4655-86C0-DDB5C4954F45}".NlsNeutral()), (int)WindowOpenOption.OpenInNewWindow));
    /// <summary>
    /// Autoopen application setting for the DocumentsBrowser
    /// </summary>
    public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{DB3FB7A8-BF74-4482-B6F2-4A789E8F7C53}".NlsNeutral())));

    /// <summary>
    /// Advanced list settings
    /// </summary>
    public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{C047F464-2B12-4DFA-A243-4771D248FD5C}".NlsNeutral())));

    /// <summary>
    /// Last window position
    /// </summary>
    private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(
      new SimpleValueDictionarySettingDefinition(new Guid("{E98B538F-4A7F-49E3-B523-85DF66130A33}".NlsNeutral())));

    /// <summary>
    /// Model view model factory
    /// </summary>
    private ManagerModelViewModelFactory<Document, FolderAwareDocumentViewModel> ViewModelFactory;

    /// <summary>
    /// Gets the setting.
    /// </summary>
    /// <value>The last window position setting reference.</value>
    ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => DocumentsBrowser.LastWindowPosition;

    /// <summary>
    ///   Initializes a new instance of the <see cref="DocumentsBrowser" /> class.
    /// </summary>
    public DocumentsBrowser() => this.InitializeComponent();

    /// <summary>
    ///   Initializes a new instance of the <see cref="DocumentsBrowser" /> class.
    /// </summary>
    /// <param name="session">Currently active session.</param>
    public DocumentsBrowser(ProjectUiSession session)
      : base(session)
    {
      // Creates the named child controls from XAML before anything below can reference them.
      this.InitializeComponent();

      // Seeds the cached entity set with the project's documents so the empty-state check on the
      // next lines sees real content.
      this.CachedEntities = this.Session.Project.Documents;
      // Keeps the list and empty-state hint current whenever documents are added or removed; the
      // handler re-reads the whole collection.
      this.Session.Project.Documents.CollectionChanged += new NotifyCollectionChangedEventHandler(this.DocumentsCollectionChanged);
      this.TrackCollectionWhileLoaded(() => this.Session.Project.Documents, new NotifyCollectionChangedEventHandler(this.DocumentsCollectionChanged));
      this.InitializeFilters();
      // Runs after the filters are set so the first empty-state hint reflects the initial document
      // set.
      this.CheckEmptyStates();
    }

    /// <inheritdoc />
    protected override CollectionViewModelBase<FolderAwareDocumentViewModel> CreateItemsCollectionViewModel()
    {
      // The factory is built once and reused, so repeated calls share one factory; the folder
      // lookup lambda tolerates a cache that is still null.
      if (this.ViewModelFactory == null)
        this.ViewModelFactory = new ManagerModelViewModelFactory<Document, FolderAwareDocumentViewModel>(document => new FolderAwareDocumentViewModel(this.Session, document, folder => this.FolderCache?.GetFolderModel(folder)));
      // Property path of the documents collection, built from the expression so it follows a
      // rename of the members.
      string propertyPath = I18NHelper.ExpressionPath<DocumentsBrowser>(source => source.Session.Project.Documents);
      // The folder cache must exist before the collection view model asks for active folders; the
      // call is a no-op once the cache is built.
      this.InitializeFolderCache();
      return new FolderAwareCollectionViewModel<Document, FolderAwareDocumentViewModel>((IModelViewModelFactory<Document, FolderAwareDocumentViewModel>)this.ViewModelFactory, (object)this, propertyPath, this.GetActiveFolders, true);
    }

    /// <summary>
    /// Initializes the filters.
    /// </summary>
    private void InitializeFilters()
    {
      this.AdvancedFilterModel = new FilterViewModel();
      // Name search criterion labelled with the localized documents search text.
      FilterCriterionViewModel advancedFilterCriterion = new EntityViewModelNameCriterion(UiStrings.Global__Search_Documents.UiString());
      if (advancedFilterCriterion != null)
        this.AdvancedFilterModel.Criteria.Add(advancedFilterCriterion);
      // Adds the project-wide document filter criteria after the name search, so both apply in the
      // advanced filter.
      this.AdvancedFilterModel.AddGlobalFilterCriteria<Document>(this.Session.Project.DocumentFilter);
    }

    /// <summary>
    /// Handles the CollectionChanged event of the project's documents collection.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
    private void DocumentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => this.Dispatcher.Invoke(() =>
    {
      // Collection changes can arrive off the UI thread, so the refresh is marshalled to the
      // dispatcher and runs synchronously there.
      this.CachedEntities = this.Session.Project.Documents;
      this.CheckEmptyStates();
    });

    /// <summary>
    /// Returns the active folders.
    /// </summary>
    private IReadOnlyList<FolderViewModel> GetActiveFolders() => this.FolderCache == null ? (IReadOnlyList<FolderViewModel>)Array.Empty<FolderViewModel>() : (IReadOnlyList<FolderViewModel>)((IEnumerable<FolderViewModel>)this.FolderCache.FolderViewModels).ToArray<FolderViewModel>();
  }
}
