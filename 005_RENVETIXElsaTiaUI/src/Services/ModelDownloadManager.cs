/*
 * Collects machine-learning model descriptions and hands them to the service that manages model
 * downloads. OpenModelManager reads the model list from the global MachineLearningService and
 * builds one ModelInfo per entry. For each entry it resolves a local file path, a download URL,
 * whether the server has the file and its size. It then keeps one model per language, preferring
 * large models, and passes the map and the language list to Execute. Failures while querying the
 * registry or the server are caught and turned into null or false values rather than thrown.
 */
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

namespace RENVETIX.ElsaTia.UI.Services
{
    using ElsaTia.Common;
    using ElsaTia.Common.Content;
    using ElsaTia.Common.Internal;
    using ElsaTia.Common.MachineLearning;
    using ElsaTia.Common.Services;
    using ElsaTia.Common.TextAnalysis;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public abstract class ModelDownloadManagerService : ServiceBase<ModelDownloadManagerService.Parameters>
    {
        /// <summary>
        /// Only one of these two sessions is set, depending on which constructor was used.
        /// </summary>
        protected ProjectUiSession ProjectSession;
        protected ApplicationUiSession ApplicationSession;

        public class Parameters
        {
            public IPrimaryRegion Region;
            public List<CultureInfo> UsedLanguages;
            public Dictionary<CultureInfo, ModelInfo> MachineLearningModels;
            public IUiService Service;
        }

        public ModelDownloadManagerService(ProjectUiSession session)
        {
            this.ProjectSession = session;
        }

        public ModelDownloadManagerService(ApplicationUiSession session)
        {
            this.ApplicationSession = session;
        }

        public static void Execute(
            ApplicationUiSession session,
            Dictionary<CultureInfo, ModelInfo> models,
            List<CultureInfo> usedLanguages,
            IUiService uiService = null)
        {
            // Region is not set here and stays null.
            Parameters param = new() { UsedLanguages = usedLanguages, MachineLearningModels = models, Service = uiService };

            session.ExecuteService<ModelDownloadManagerService, Parameters>(param);
        }

        public static void OpenModelManager(ApplicationUiSession session, IUiService uiService)
        {
            if (session is null) return;

            var mlModelInfos = GetInternals();

            // Returns silently when the service is missing or its internals could not be read; see
            // GetInternals.
            if (mlModelInfos is null) return;

            var people = new Dictionary<CultureInfo, ModelInfo>();
            var langs = new HashSet<CultureInfo>();
            // All models share one folder under the user's text analysis data folder; file names
            // come from the last segment of each model URL.
            var modelFolder = Path.Combine(FolderManager.Current.SpecialFolderATLASUserTextAnalysisData(), "MachineLearningModels".NlsNeutral());

            foreach (var modelInfo in mlModelInfos.MachineLearningModelInfos)
            {
                var p = new ModelInfo();
                p.Language = new CultureInfo(modelInfo.Language);
                p.IsAdvanced = modelInfo.Large;

                Uri myUri = new(modelInfo.ModelUrl);
                var modelFileName = Path.GetFileName(myUri.LocalPath);


                p.LocalPath = Path.Combine(modelFolder, modelFileName);
                // Starts at 0 so a size exists for the fallbacks below.
                long modelSize = 0;
                if (p.IsAdvanced)
                {
                    p.DownloadURL = modelInfo.ModelUrl;

                    // When the large model is already on disk, its size comes from the local file,
                    // and the server size is used only if reading the file fails.
                    if (File.Exists(p.LocalPath))
                    {
                        try
                        {
                            p.IsAvailableOnServer = WebDownloadHelper.IsModelOnServer(p.DownloadURL, out modelSize);
                        }
                        catch (Exception)
                        {
                            p.IsAvailableOnServer = false;
                        }

                        try
                        {
                            var fi = new FileInfo(p.LocalPath);
                            p.ModelSize = fi.Length;
                        }
                        catch (Exception)
                        {
                            p.ModelSize = modelSize;
                        }
                    }
                    else
                    {
                        try
                        {
                            p.IsAvailableOnServer = WebDownloadHelper.IsModelOnServer(p.DownloadURL, out modelSize);
                        }
                        catch (Exception)
                        {
                            p.IsAvailableOnServer = false;
                        }


                        p.ModelSize = modelSize;
                    }
                }
                else
                {
                    // A non-large entry gets its URL and local path rewritten from "small" to
                    // "large", so it points at the large file while IsAdvanced stays false.
                    p.DownloadURL = modelInfo.ModelUrl.Replace("small".NlsNeutral(), "large".NlsNeutral());
                    p.LocalPath = p.LocalPath.Replace("small".NlsNeutral(), "large".NlsNeutral());
                    try
                    {
                        p.IsAvailableOnServer = WebDownloadHelper.IsModelOnServer(p.DownloadURL, out modelSize);
                    }
                    catch (Exception)
                    {
                        p.IsAvailableOnServer = false;
                    }

                    _ = modelSize;
                    p.ModelSize = modelSize;
                }

                // Keeps one model per language: a later large model replaces an earlier non-large
                // one, but never the reverse. Example: entries en-small then en-large keep
                // en-large; en-large then en-small also keep en-large.
                if (people.ContainsKey(p.Language))
                {
                    if (!people[p.Language].IsAdvanced && p.IsAdvanced)
                    {
                        people[p.Language] = p;
                    }
                }
                else
                {
                    people[p.Language] = p;
                    // A language is added only on first appearance, so the list has no duplicates
                    // even though the map entry may be replaced.
                    langs.Add(p.Language);
                }
            }

            ModelDownloadManagerService.Execute(session, people, langs.ToList(), uiService);
        }

        /// <summary>
        /// Returns null both when no MachineLearningService is registered and when reading its
        /// internals throws.
        /// </summary>
        private static ActionReply.Types.GetInternals GetInternals()
        {
            var nlpService = ServiceRegistry.Global.GetService<MachineLearningService,
                MachineLearningService.MachineLearningServiceParameters>(default);

            if (nlpService is null)
            {
                return null;
            }

            ActionReply.Types.GetInternals mLServiceInternalsResult = null;
            try { mLServiceInternalsResult = nlpService.NaturalLanguageProcessingServiceInternals;
            } catch (Exception) { }

            return mLServiceInternalsResult;
        }
    }

    /// <summary>
    /// Carries one model's state between OpenModelManager and the download manager service.
    /// </summary>
    public class ModelInfo
    {
        public CultureInfo Language { get; set; }
        public bool IsAdvanced { get; set; }
        public string DownloadURL { get; set; }
        public long ModelSize { get; set; }
        public string LocalPath { get; set; }
        public bool IsAvailableOnServer { get; set; }

        /// <summary>
        /// Produces one tab-separated "label: value" line per property; ModelSize is not included.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder result = new();
            result.Append("Language:\t".NlsNeutral()); result.AppendLine(this.Language.DisplayName);
            result.Append("Advanced:\t".NlsNeutral()); if (this.IsAdvanced) { result.AppendLine("True".NlsNeutral()); } else { result.AppendLine("False".NlsNeutral()); }
            result.Append("On Server:\t".NlsNeutral()); if (this.IsAvailableOnServer) { result.AppendLine("True".NlsNeutral()); } else { result.AppendLine("False".NlsNeutral()); }
            result.Append("Download:\t".NlsNeutral()); result.AppendLine(this.DownloadURL);
            result.Append("Local:\t".NlsNeutral()); result.AppendLine(this.LocalPath);
            return result.ToString();
        }
    }
}
