/*
 * Floating window content that lists models per language for installing and removing. It builds a
 * DownloadManagerViewModel from the models dictionary and the used languages and sets it as
 * DataContext. A static application setting stores its window position. On close it shuts the view
 * model down first and then raises MainWindowClosed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
/// <summary>
/// Interaction logic for ModelDownloadManager.xaml
/// </summary>
public partial class ModelDownloadManager : FloatingWindowContent, IRemembersLastWindowPositionInApplication
{
    /// <summary>
    /// Static, so every instance shares the one stored window position.
    /// </summary>
    private static readonly ApplicationSetting<SimpleValueDictionary> CreateFreeCodesDialogLastWindowPositionInApplication = new ApplicationSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{9A5BE400-1386-4514-BE57-8C25ABEED7BE}".NlsNeutral())));
    ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting
    {
        get { return CreateFreeCodesDialogLastWindowPositionInApplication; }
    }

    public delegate void MainWindowClosedDelegate();
    public event MainWindowClosedDelegate MainWindowClosed;

    private DownloadManagerViewModel ViewModel;

    public ModelDownloadManager(IUiService service, Dictionary<CultureInfo, ModelInfo> models, List<CultureInfo> usedLanguages)
    {
      Icon = RENVETIX.ElsaTia.UI.Resources.IconLoader.GetImageSource(RENVETIX.ElsaTia.UI.Resources.Size.ExtraSmall20X20, "UI/Commands/ManageModelsIcon".NlsNeutral(), null);

      // The DataContext is set before InitializeComponent, so bindings resolve when the XAML
      // loads.
      ViewModel = new DownloadManagerViewModel(service, models, usedLanguages);
      DataContext = ViewModel;

      RequiresUndo = false;
      InitializeComponent();
    }

    public override void OnClosed()
    {
        // The view model closes before subscribers hear MainWindowClosed.
        ViewModel.OnClosed();

        if (MainWindowClosed != null)
            MainWindowClosed();
    }

    public void Activate()
    {
      MainWindow.ActivateWindow();
    }

    private void Windows_Close(object sender, RoutedEventArgs e)
    {
      MainWindow.CloseWindow();
    }
}
}
