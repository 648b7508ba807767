/*
 * Drives a multi-page retrieval wizard inside a floating window. The session constructor stores
 * the chosen documents, groups, tags, tag groups, folders and category in a
 * RetrievalToolConfiguration. On first main-window initialization it builds the keyed page view
 * models, then the scope view model, then loads machine learning model information. Every page
 * receives this wizard and shares its Configuration, and navigation only swaps CurrentPage among
 * the prebuilt pages. Members that read Pages (navigation, reset, close, model loading) depend on
 * MainWindowsInitialized having run first, because Pages stays null until then.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.Properties;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ContextHelpHelper = RENVETIX.ElsaTia.UI.ContextHelpHelper;
using CommentaryControl = RENVETIX.ElsaTia.UI.Controls.CommentaryControl;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using ActionReply = RENVETIX.ElsaTia.Common.MachineLearning.ActionReply;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
   public partial class RetrievalToolWizard : FloatingWindowContent, IQuotationReaderUserInterface, IRemembersLastWindowPosition, IHelpInitiator, IItemWithHelp
   {
      /// <summary>
      /// Static per-project user setting under a fixed identifier, handed out through
      /// IRemembersLastWindowPosition.Setting so the window can restore its last position.
      /// </summary>
      static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{A1C7F9C4-1BAC-4B67-B72D-7B2E0DEEC349}".NlsNeutral())));

      /// <summary>
      /// Only loads the XAML; Configuration and DataContext stay unset, so only the session
      /// constructor prepares the state that MainWindowsInitialized reads.
      /// </summary>
      public RetrievalToolWizard()
      {
         InitializeComponent();
      }

      public RetrievalToolWizard(ProjectUiSession session, List<Document> documents, List<DocumentGroup> documentgroups, UI.Services.RetrievalCategory category, string windowsTitle, List<Tag> tags, List<TagGroup> taggroups, List<Folder> folders, bool isDocumentScope) : base(session)
      {
         // Cleared here so the first MainWindowsInitialized call builds pages and loads models.
         IsWizardInitialized = false;

         Configuration = new RetrievalToolConfiguration(documents, documentgroups, tags, taggroups, folders, isDocumentScope);
         Configuration.RetrievalCategory = category;

         // Set before InitializeComponent so the XAML bindings resolve against this wizard and its
         // CurrentPage, Configuration and ScopeViewModel.
         DataContext = this;
         InitializeComponent();
         Title = windowsTitle;
      }

      public BitmapSource WindowsIcon { get; private set; }

      public ScopeControlViewModel ScopeViewModel { get; private set; }

      public RetrievalToolConfiguration Configuration { get; private set; }

      /// <summary>
      /// Raises a property change on every set, even when the same page is assigned again, so the
      /// bound view switches to the new page.
      /// </summary>
      public BasePageViewModel CurrentPage
      {
         get { return _CurrentPage; }
         set
         {
            _CurrentPage = value;
            OnPropertyChanged("CurrentPage");
         }
      }

      /// <summary>
      /// Guards MainWindowsInitialized so pages and models are set up once, even if the window
      /// raises initialization again.
      /// </summary>
      bool IsWizardInitialized;

      /// <summary>
      /// Keyed page instances, created once in SetupPages and reused for each navigation, so page
      /// state survives moving back and forth.
      /// </summary>
      private Dictionary<PageKey, BasePageViewModel> Pages;
      private BasePageViewModel _CurrentPage;

      /// <summary>
      /// Order matters: PreloadModels iterates Pages, so SetupPages must run first; the flag is set
      /// only after all three steps succeed.
      /// </summary>
      protected override void MainWindowsInitialized()
      {
         if (IsWizardInitialized)
            return;

         SetupPages(Session, UiService);
         SetupScopeModel(Session);
         PreloadModels();

         IsWizardInitialized = true;
      }

      private void SetupPages(ProjectUiSession session, IUiService service)
      {
         Icon = IconLoader.GetImageSource(UI.Resources.Size.Px16, "UI/Commands/SearchIcon".NlsNeutral());

         Pages = new Dictionary<PageKey, BasePageViewModel>();

         // The scope page is both the first current page and the Scope entry, so the wizard opens
         // on scope selection.
         CurrentPage = new ScopePageViewModel(this);
         Pages[PageKey.Scope] = CurrentPage;

         Pages[PageKey.RetrievalPhrase] = new PhraseSearchViewModel(this);

         Pages[PageKey.RetrievalRegex] = new RegexSearchViewModel(this);

         Pages[PageKey.RetrievalEnity] = new EntityRecognitionViewModel(this);

         Pages[PageKey.RetrievalSelect] = new SelectEntityViewModel(this);

         Pages[PageKey.RetrievalSentiment] = new SentimentAnalysisViewModel(this);

         QuotationReaderSettingsMapper qrSettings = new QuotationReaderSettingsMapper(Settings.Default);
         // The hits page wraps a quotation reader switched into result-list mode, with unresolved
         // context shown in its list.
         QuotationReaderViewModel result = new QuotationReaderViewModel(this, session, service, qrSettings, false, true, false, false);
         result.IsResultList = true;
         result.ListViewModel.ShowUnresolvedContext = true;

         Pages[PageKey.Hits] = new ResultPageViewModel(this, result);
      }

      private void SetupScopeModel(ProjectUiSession session)
      {
         ScopeViewModel = new ScopeControlViewModel(session, Configuration.SelectedDocuments, Configuration.SelectedDocumentGroups, Configuration.SelectedTags, Configuration.SelectedTagGroups, Configuration.SelectedFolders, Configuration.IsDocumentScope);
      }

      /// <summary>
      /// Three failure routes (service lookup throws or returns null, no internals, or an exception
      /// while building model info) all end the same way: empty model and language sets, and every
      /// page told models are not loaded before rebuilding its language term.
      /// </summary>
      private void PreloadModels()
      {
         Contract.RequiresNotNull(Configuration, "Configuration");
         Contract.RequiresNotNull(Pages, "Pages");

         MachineLearningService mlService = null;
         try
         {
            // Requests the global machine learning service with default parameters; failure here
            // is reported but does not stop the wizard.
            mlService = ServiceRegistry.Global.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(default(MachineLearningService.MachineLearningServiceParameters));
         }
         catch (Exception ex)
         {
            Dictionary<string, string> dssd = new Dictionary<string, string>();
            dssd["Tool".NlsNeutral()] = "RetrievalToolWizard".NlsNeutral();
            dssd["Failed".NlsNeutral()] = "Startup NLP Server".NlsNeutral();
            // Reports the failure tagged with the tool and the failed step, then continues without
            // models.
            ExceptionReporter.ReportException(ex, dssd);

            mlService = null;
         }


         if (mlService is null)
         {
            Configuration.MachineLearningModels = new Dictionary<CultureInfo, RENVETIX.ElsaTia.UI.Services.ModelInfo>();
            Configuration.SupportedLanguages = new HashSet<CultureInfo>();

            foreach (var page in Pages.Values)
            {
               page.AreModelsLoaded = false;
               page.CreateLanguageTerm();
            }

            return;
         }


         // Exceptions from SetupModelInfo, such as an invalid culture name or model URL, land here
         // and override any partial page updates with the no-models state.
         try
         {
            var internals = mlService.NaturalLanguageProcessingServiceInternals;
            if (internals is null)
            {
               Configuration.MachineLearningModels = new Dictionary<CultureInfo, RENVETIX.ElsaTia.UI.Services.ModelInfo>();
               Configuration.SupportedLanguages = new HashSet<CultureInfo>();

               foreach (var page in Pages.Values)
               {
                  page.AreModelsLoaded = false;
                  page.CreateLanguageTerm();
               }

               return;
            }

            SetupModelInfo(internals);
         }
         catch (Exception ex)
         {
            Dictionary<string, string> dssd = new Dictionary<string, string>();
            dssd["Tool".NlsNeutral()] = "RetrievalToolWizard".NlsNeutral();
            dssd["Failed".NlsNeutral()] = "Install Language Models".NlsNeutral();
            ExceptionReporter.ReportException(ex, dssd);

            Configuration.MachineLearningModels = new Dictionary<CultureInfo, RENVETIX.ElsaTia.UI.Services.ModelInfo>();
            Configuration.SupportedLanguages = new HashSet<CultureInfo>();

            foreach (var page in Pages.Values)
            {
               page.AreModelsLoaded = false;
               page.CreateLanguageTerm();
            }
         }
      }

      /// <summary>
      /// Builds one ModelInfo per culture from the service's model list and publishes the
      /// dictionary and language set to Configuration after the pages are updated. When a culture
      /// appears twice, a Large entry replaces a non-Large one but never the reverse: small then
      /// large for "de" keeps large, and large then small also keeps large.
      /// </summary>
      private void SetupModelInfo(ActionReply.Types.GetInternals internals)
      {

         HashSet<CultureInfo> cultures = new HashSet<CultureInfo>();
         Dictionary<CultureInfo, RENVETIX.ElsaTia.UI.Services.ModelInfo> models = new Dictionary<CultureInfo, RENVETIX.ElsaTia.UI.Services.ModelInfo>();

         var atpath = Path.Combine(FolderManager.Current.SpecialFolderATLASUserTextAnalysisData(), "MachineLearningModels".NlsNeutral());
         // Materialized once so the emptiness check and the loop read the same snapshot.
         var modelInfos = internals.MachineLearningModelInfos.ToList();
         if (modelInfos.Any())
         {
            foreach (var modelInfo in modelInfos)
            {
               var info = new RENVETIX.ElsaTia.UI.Services.ModelInfo();
               // An unknown culture name makes the CultureInfo constructor throw, which aborts the
               // whole setup into PreloadModels' catch.
               info.Language = new CultureInfo(modelInfo.Language);

               info.IsAdvanced = modelInfo.Large;

               var uri = new Uri(modelInfo.ModelUrl);
               // The local file name comes from the URL path; every "small" in the combined path
               // becomes "large", so a file "de_small.zip" maps to
               // "...\MachineLearningModels\de_large.zip" (case-sensitive).
               var filename = System.IO.Path.GetFileName(uri.LocalPath);
               info.LocalPath = Path.Combine(atpath, filename);
               info.LocalPath = info.LocalPath.Replace("small".NlsNeutral(), "large".NlsNeutral());

               // Stays 0 when no length is obtained, so ModelSize ends up 0 in that case.
               long longLength = 0;
               // Large models keep their URL; when a local copy exists its file size wins, and the
               // server length is used only if reading the file fails.
               if (info.IsAdvanced)
               {
                  info.DownloadURL = modelInfo.ModelUrl;

                  if (File.Exists(info.LocalPath))
                  {
                     try
                     {
                        info.IsAvailableOnServer = WebDownloadHelper.IsModelOnServer(info.DownloadURL, out longLength);
                     }
                     catch (Exception)
                     {
                        info.IsAvailableOnServer = false;
                     }

                     // The server check runs even for an existing local file, so
                     // IsAvailableOnServer reflects the server in both branches.
                     try
                     {
                        var fileInfo = new System.IO.FileInfo(info.LocalPath);
                        info.ModelSize = fileInfo.Length;
                     }
                     catch (Exception)
                     {
                        info.ModelSize = longLength;
                     }
                  }
                  else
                  {
                     try
                     {
                        info.IsAvailableOnServer = WebDownloadHelper.IsModelOnServer(info.DownloadURL, out longLength);
                     }
                     catch (Exception)
                     {
                        info.IsAvailableOnServer = false;
                     }

                     info.ModelSize = longLength;
                  }
               }
               else
               {
                  // Non-Large entries also get a URL rewritten to the large variant, so their
                  // availability and size describe the large model.
                  info.DownloadURL = CreateDownloadUrl(modelInfo.ModelUrl);

                  try
                  {
                     info.IsAvailableOnServer = WebDownloadHelper.IsModelOnServer(info.DownloadURL, out longLength);
                  }
                  catch (Exception)
                  {
                     info.IsAvailableOnServer = false;
                  }

                  info.ModelSize = longLength;
               }

               // The culture set grows only on first insertion, so it holds each language once
               // regardless of duplicates.
               if (models.ContainsKey(info.Language))
               {
                  if (!models[info.Language].IsAdvanced && info.IsAdvanced)
                  {
                     models[info.Language] = info;
                  }
               }
               else
               {
                  models[info.Language] = info;
                  cultures.Add(info.Language);
               }
            }

            // Any non-empty model list marks every page as loaded, even if no server check
            // succeeded.
            foreach (var page in Pages.Values)
            {
               page.AreModelsLoaded = true;
               page.CreateLanguageTerm();
            }
         }
         else
         {
            foreach (var page in Pages.Values)
            {
               page.AreModelsLoaded = false;
               page.CreateLanguageTerm();
            }
         }

         Configuration.MachineLearningModels = models;
         Configuration.SupportedLanguages = cultures;
      }

      /// <summary>
      /// Replaces every case-sensitive occurrence of "small", anywhere in the URL, with "large".
      /// </summary>
      private string CreateDownloadUrl(string url)
      {
         return url.Replace("small".NlsNeutral(), "large".NlsNeutral());
      }

      /// <summary>
      /// Forwards closing to every page so each can release its own state.
      /// </summary>
      public override void OnClosed()
      {
         foreach (var page in Pages.Values)
         {
            page.OnClosed();
         }
      }

      #region Key Handling

      /// <summary>
      /// Enter therefore closes the whole wizard window instead of activating any button.
      /// </summary>
      private void FloatingWindowContent_KeyDown(object sender, KeyEventArgs e)
      {
         // stop standard return key handling from clicking default button
         // which might be the Close button :(
         if (e.Key == Key.Enter)
         {
            e.Handled = true;
            MainWindow.CloseWindow();
         }
      }

      #endregion

      #region Navigation

      /// <summary>
      /// An unknown key leaves the current page in place but still reloads it; a known key switches
      /// first, then reloads the new page.
      /// </summary>
      internal void NavigateTo(PageKey key)
      {
         if (Pages.ContainsKey(key) == true)
            CurrentPage = Pages[key];

         CurrentPage.Reload();
      }

      #endregion

      /// <summary>
      /// Clears the shared configuration first, then resets the listed page instances in place; the
      /// dictionary and CurrentPage are not replaced.
      /// </summary>
      public void ResetPages()
      {
         Configuration.Reset();
         Pages[PageKey.Scope].Reset();
         Pages[PageKey.RetrievalPhrase].Reset();
         Pages[PageKey.RetrievalRegex].Reset();
         Pages[PageKey.RetrievalEnity].Reset();
         Pages[PageKey.RetrievalSelect].Reset();
         Pages[PageKey.Hits].Reset();
      }

      #region IHelpInitiator: F1 Context Help

      /// <summary>
      /// Asks for help on the current page first; only if that request is not handled does it fall
      /// back to the wizard's own topic.
      /// </summary>
      void IHelpInitiator.OpenContextHelp()
      {
         if (UI.ContextHelpHelper.RequestHelp(Session, CurrentPage, true))
            return;

         UI.ContextHelpHelper.RequestHelp(Session, this, false);
      }

      string IItemWithHelp.GetHelpTopic()
      {
         // The wizard-level fallback topic is the scope page topic, whichever page is shown.
         return HelpIdHelper.RetrievalTool_ScopePageId;
      }

      #endregion

      #region IQuotationReaderUserInterface

      /// <summary>
      /// Opens the shared commentary editor for the entity with this window's session and UI
      /// service.
      /// </summary>
      public void EditComment(Entity entity)
      {
         UI.Controls.CommentaryControl.EditComment(entity, Session, UiService, true, null);
      }

      public void Close()
      {
      }

      #endregion

      #region IRemembersLastWindowPosition: Last Window Position

      /// <summary>
      /// Explicit implementation returning the static setting declared at the top, shared by all
      /// instances of this wizard.
      /// </summary>
      ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
      {
         get { return LastWindowPosition; }
      }

      #endregion
   }
}
