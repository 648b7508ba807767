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
  /// Memo browser class
  /// </summary>
  public partial class MemosBrowser : MemoBrowserBase, IRemembersLastWindowPosition
  {
    /// <summary>
    /// Open option application setting for the MemosBrowser
    /// </summary>
    public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{B18832EE-8973-4F25-BF8C-AA8A5790B405}".NlsNeutral()), (int)WindowOpenOption.OpenInNewWindow));

    /// <summary>
    /// Autoopen application setting for the MemosBrowser
    /// </summary>
    public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{2BCEDB78-E157-4296-B4EA-0F9CBBD0DB1A}".NlsNeutral())));

    /// <summary>
    /// Advanced list settings
    /// </summary>
    public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{FF8DB75E-BA5A-479D-A603-CEBE674A09BC}".NlsNeutral())));

    /// <summary>
    /// Last window position
    /// </summary>
    private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(
      new SimpleValueDictionarySettingDefinition(new Guid("{9766618F-7079-44F6-A1E0-9628F768A014}".NlsNeutral())));

    /// <summary>
    /// Model view model factory
    /// </summary>
    private ManagerModelViewModelFactory<Memo, FolderAwareMemoViewModel> ViewModelFactory;

    /// <summary>
    /// Gets the setting.
    /// </summary>
    /// <value>The last window position setting reference.</value>
    ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => MemosBrowser.LastWindowPosition;

    /// <summary>
    /// Initializes a new instance of the <see cref="MemosBrowser" /> class.
    /// </summary>
    public MemosBrowser() => this.InitializeComponent();

    /// <summary>
    /// Initializes a new instance of the <see cref="MemosBrowser" /> class.
    /// </summary>
    /// <param name="session">Currently active session.</param>
    public MemosBrowser(ProjectUiSession session)
      : base(session)
    {
      // Creates the named child controls from XAML before anything below can reference them.
      this.InitializeComponent();

      // Seeds the cached entity set with the project's memos so the empty-state check sees real
      // content.
      this.CachedEntities = this.Session.Project.Memos;
      // Keeps the list and empty-state hint current when memos are added or removed; the handler
      // re-reads the whole collection.
      this.Session.Project.Memos.CollectionChanged += new NotifyCollectionChangedEventHandler(this.MemosCollectionChanged);
      this.TrackCollectionWhileLoaded(() => this.Session.Project.Memos, new NotifyCollectionChangedEventHandler(this.MemosCollectionChanged));
      this.InitializeFilters();
      // Runs after the filters are set so the first empty-state hint reflects the initial memo
      // set.
      this.CheckEmptyStates();
    }

    /// <inheritdoc />
    protected override CollectionViewModelBase<FolderAwareMemoViewModel> CreateItemsCollectionViewModel()
    {
      // The factory is built once and reused; the folder lookup lambda tolerates a cache that is
      // still null.
      if (this.ViewModelFactory == null)
        this.ViewModelFactory = new ManagerModelViewModelFactory<Memo, FolderAwareMemoViewModel>(memo => new FolderAwareMemoViewModel(this.Session, memo, folder => this.FolderCache?.GetFolderModel(folder)));
      // Property path of the memos collection, built from the expression so it follows a rename of
      // the members.
      string propertyPath = I18NHelper.ExpressionPath<MemosBrowser>(source => source.Session.Project.Memos);
      // The folder cache must exist before the collection view model asks for active folders;
      // repeat calls do nothing.
      this.InitializeFolderCache();
      return new FolderAwareCollectionViewModel<Memo, FolderAwareMemoViewModel>((IModelViewModelFactory<Memo, FolderAwareMemoViewModel>)this.ViewModelFactory, (object)this, propertyPath, this.GetActiveFolders, true);
    }

    /// <summary>
    /// Initializes the filters.
    /// </summary>
    private void InitializeFilters()
    {
      this.AdvancedFilterModel = new FilterViewModel();
      // Name search criterion labelled with the localized memos search text.
      FilterCriterionViewModel advancedFilterCriterion = new EntityViewModelNameCriterion(UiStrings.Global__Search_Memos.UiString());
      if (advancedFilterCriterion != null)
        this.AdvancedFilterModel.Criteria.Add(advancedFilterCriterion);
      // Adds the project-wide memo filter criteria after the name search, so both apply.
      this.AdvancedFilterModel.AddGlobalFilterCriteria<Memo>(this.Session.Project.MemoFilter);
    }

    /// <summary>
    /// Handles the CollectionChanged event of the project's memos collection.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
    private void MemosCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => this.Dispatcher.Invoke(() =>
    {
      // Collection changes can arrive off the UI thread, so the refresh is marshalled to the
      // dispatcher and runs synchronously there.
      this.CachedEntities = this.Session.Project.Memos;
      this.CheckEmptyStates();
    });

    /// <summary>
    /// Returns the active folders.
    /// </summary>
    private IReadOnlyList<FolderViewModel> GetActiveFolders() => this.FolderCache == null ? (IReadOnlyList<FolderViewModel>)Array.Empty<FolderViewModel>() : (IReadOnlyList<FolderViewModel>)((IEnumerable<FolderViewModel>)this.FolderCache.FolderViewModels).ToArray<FolderViewModel>();
  }
}
