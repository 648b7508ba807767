/*
 * Resolves a help topic id, and optionally a sub id, to a help page address, using either the
 * online manual or a local Help folder next to the running program. GetAvailableUriForTopic looks
 * the ids up in FileForTopicMap through GetWebPageEntryForTopic and turns the entry's WebAddress
 * into a relative URI. It then joins that URI to each base URI from GetBaseUris, in the order set
 * by OnlineMode, and GetFirstAvailableUri keeps the first candidate that passes its check. The
 * constructor fills in both base URIs, and OnlineMode can be changed at any time because it is
 * read again on each lookup. AnalyseFileAvailability checks every mapped page against the local
 * folder and returns a text report; GetUrl turns a resolved URI into a string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Web.HelpViewer;

public class PageCoordinator
{

    /// <summary>
    /// Read on every GetBaseUris call. With the default OnlyOnline, only the online base is tried,
    /// and because non-file candidates are never checked, every mapped topic resolves to an online
    /// address.
    /// </summary>
    public OnlineMode OnlineMode = OnlineMode.OnlyOnline;
    /// <summary>
    /// Ends in a slash, so joining a relative page path appends it below the manual folder. Without
    /// that slash, standard URI resolution would replace the last path segment instead.
    /// </summary>
    public Uri OnlineHelpBaseUri;
    /// <summary>
    /// Built from OfflineHelpFolder in the constructor. Its trailing separator keeps relative page
    /// paths inside the Help folder.
    /// </summary>
    public Uri OfflineHelpBaseUri;

    /// <summary>
    /// Absolute path of the Help folder beside the entry assembly, always ending in a backslash.
    /// </summary>
    public string OfflineHelpFolder;

    /// <summary>
    /// Every inner dictionary in FileForTopicMap holds this key. GetWebPageEntryForTopic indexes it
    /// directly as the fallback, so a topic added without it throws KeyNotFoundException whenever
    /// its sub id is missing or unknown.
    /// </summary>
    private const string DefaultKey = "<default>";

    /// <summary>
    /// Entries shared by several topics. AnalyseFileAvailability groups ids by WebAddress, so a
    /// page reached from more than one present id is listed under "Pages used multiple times".
    /// </summary>
    private static readonly WebPageEntry CreatingProjectsPage = new WebPageEntry(@"Project/ProjectCreatingNew.html");
    private static readonly WebPageEntry CommonGroupPage = new WebPageEntry(@"Groups/GroupsWorkingWith.html");
    private static readonly WebPageEntry CreatingCodesPage = new WebPageEntry(@"Codes/CodingData.html");
    private static readonly WebPageEntry CreatingDocumentsPage = new WebPageEntry(@"Project/ProjectAddingDocuments.html");
    private static readonly WebPageEntry CreatingQuotationsPage = new WebPageEntry(@"Quotations/QuotationsWorkingWith.html");
    /// <summary>
    /// The second argument is a '#' section anchor inside the given file. The file name alone is
    /// what must exist in the Help folder.
    /// </summary>
    private static readonly WebPageEntry CreatingMemosPage = new WebPageEntry(@"Memos/MemosWorkingWith.html", @"#creating-memos");
    private static readonly WebPageEntry CreatingNetworksPage = new WebPageEntry(@"Networks/NetworksWorkingWith.html");
    private static readonly WebPageEntry DefaultAboutPage = new WebPageEntry(@"Intro/AboutThisManual.html");
    private static readonly WebPageEntry QuotationReaderPage = new WebPageEntry(@"Quotations/QuotationReader.html");
    private static readonly WebPageEntry StopListPage = new WebPageEntry(@"Exploring/ExploringWordClouds.html", @"#stop-and-go-lists");


    /// <summary>
    /// The FileForTopicMap initializer runs before this body, so the map is already filled when the
    /// base URIs are set.
    /// </summary>
    public PageCoordinator()
    {

        // The offline help folder is computed by GetAssemblyHelpFolderPath, so it depends on where
        // the program's assembly is loaded from.
        OfflineHelpFolder = GetAssemblyHelpFolderPath();
        // A rooted local path such as C:\App\Help\ becomes a file URI here.
        OfflineHelpBaseUri = new Uri(OfflineHelpFolder);
        OfflineHelpBaseUri = new Uri(OfflineHelpBaseUri.AbsoluteUri);


        OnlineHelpBaseUri = new Uri("https://manuals.helpsite.example/Win/en/manual/");
    }

    /// <summary>
    /// Returns null for a null or unknown main topic. It returns the sub entry when a non-empty sub
    /// id is mapped, and the topic's default entry in every other case. Example: DocumentManagerId
    /// with GroupEmptyStateSubId gives CommonGroupPage, while the same topic with an unmapped sub
    /// id gives Managers/ManagersForDocuments.html.
    /// </summary>
    private WebPageEntry GetWebPageEntryForTopic(string mainTopic, string subTopic = null)
    {
        // Dictionary.TryGetValue throws ArgumentNullException for a null key, so null has to be
        // turned away before the lookup.
        if (mainTopic == null)
            return null;

        if (!FileForTopicMap.TryGetValue(mainTopic, out var entries))
            return null;

        // The IsNullOrEmpty test also keeps a null sub id away from TryGetValue. An empty sub id
        // falls through to the default entry.
        if (!string.IsNullOrEmpty(subTopic) && entries.TryGetValue(subTopic, out var subEntry))
            return subEntry;

        return entries[DefaultKey];
    }

    /// <summary>
    /// Builds the folder path that both the constructor and AnalyseFileAvailability use.
    /// </summary>
    private static string GetAssemblyHelpFolderPath()
    {
        // GetEntryAssembly can return null when there is no managed entry point, so the assembly
        // running this code is used instead.
        var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        var path = Path.Combine(Path.GetDirectoryName(assembly.Location), "Help");
        if (path.Any() && path.Last() != '\\')
            path += "\\";
        return path;
    }

    /// <summary>
    /// Returns null when the topic is unmapped, when OnlineMode gives no bases, or when every
    /// candidate fails the availability check.
    /// </summary>
    public Uri GetAvailableUriForTopic(string mainTopic, string subTopic = null)
    {
        if (mainTopic == null)
            return null;

        var entry = GetWebPageEntryForTopic(mainTopic, subTopic);
        if (entry == null)
            return null;

        // WebAddress is treated as relative, so it must not be an absolute URI or parse as one.
        var pageUri = new Uri(entry.WebAddress, UriKind.Relative);
        // Select is lazy, so candidates are built only until GetFirstAvailableUri accepts one.
        // Example with OfflineThenOnline: if the local file is missing, the file candidate is
        // skipped and the online URI is returned. If the file is present, the file candidate is
        // returned and the online URI is never built.
        return GetFirstAvailableUri(GetBaseUris().Select(baseUri => new Uri(baseUri, pageUri)));
    }

    /// <summary>
    /// AboutThisManualId maps its default key to DefaultAboutPage, so this returns the manual's
    /// introduction page in the first available location.
    /// </summary>
    public Uri GetAvailableDefaultUri()
    {
        return GetAvailableUriForTopic(HelpIdHelper.AboutThisManualId);
    }

    /// <summary>
    /// Only file-scheme candidates are checked, against the local disk. Any other scheme is
    /// accepted as it is, without a network request, and null means no candidate passed.
    /// </summary>
    private static Uri GetFirstAvailableUri(IEnumerable<Uri> uriCandidates)
    {
        foreach (var uri in uriCandidates)
        {
            if (uri.AbsoluteUri.StartsWith("file:") && !File.Exists(uri.LocalPath))
                continue;
            return uri;
        }
        return null;
    }

    /// <summary>
    /// Builds a new array on each call, in the preference order of the current OnlineMode. A value
    /// not listed here yields an empty array, and lookups then return null.
    /// </summary>
    public IReadOnlyCollection<Uri> GetBaseUris()
    {
        switch (OnlineMode)
        {
            case OnlineMode.OnlineThenOffline:
                return new[] { OnlineHelpBaseUri, OfflineHelpBaseUri };
            case OnlineMode.OfflineThenOnline:
                return new[] { OfflineHelpBaseUri, OnlineHelpBaseUri };
            case OnlineMode.OnlyOnline:
                return new[] { OnlineHelpBaseUri };
            case OnlineMode.OnlyOffline:
                return new[] { OfflineHelpBaseUri };
            default:
                return Array.Empty<Uri>();
        }
    }

    /// <summary>
    /// Returns AbsoluteUri for everything except a file URI on a UNC share.
    /// </summary>
    public static string GetUrl(Uri currentUri)
    {
        if (currentUri == null)
            return null;

        // Only a URI that is both a file URI and UNC gets past this test.
        if (!currentUri.IsFile || !currentUri.IsUnc)
            return currentUri.AbsoluteUri;

        return string.Format("file://///{0}{1}", currentUri.Host, currentUri.AbsolutePath);
    }

    /// <summary>
    /// Builds a text report of the local Help folder path, of mapped pages whose files are missing,
    /// and of present pages reached from more than one id. The current OnlineMode and base settings
    /// of any instance play no part in it.
    /// </summary>
    public static string AnalyseFileAvailability()
    {
        // FileForTopicMap is an instance field, so a fresh coordinator is created only to read the
        // map.
        var coordinator = new PageCoordinator();
        var report = new StringBuilder();
        // Uses the same folder path as the constructor, without the extra AbsoluteUri round trip.
        var helpFolderUri = new Uri(GetAssemblyHelpFolderPath());
        report.AppendLine(string.Format("Local Help Folder: \"{0}\"", helpFolderUri.LocalPath));

        var presentPages = new Dictionary<string, List<string>>();
        var absentPages = new Dictionary<string, List<string>>();

        // Walks every topic and every sub id, defaults included, so one page can be counted once
        // for each id that points at it.
        foreach (var topic in coordinator.FileForTopicMap)
        {
            foreach (var subTopic in topic.Value)
            {
                // Ids read as "topic:sub", with "<default>" as the sub part for fallback entries.
                var id = string.Format("{0}:{1}", topic.Key, subTopic.Key);
                // LocalPath turns the entry's file URI back into a path that File.Exists can test.
                var localPath = subTopic.Value.GetFileUri(helpFolderUri).LocalPath;
                var webAddress = subTopic.Value.WebAddress;

                if (File.Exists(localPath))
                {
                    // Sub ids that IsEmptyStateSubId accepts are left out of the present-page
                    // count, so pages they share are not counted again in the duplicates list. A
                    // missing file is still listed under absent pages for those ids.
                    if (!HelpIdHelper.IsEmptyStateSubId(subTopic.Key))
                        AddListEntry(presentPages, webAddress, id);
                }
                else
                {
                    AddListEntry(absentPages, webAddress, id);
                }
            }
        }

        // Each section and its heading is written only when it has entries, so a complete Help
        // folder yields just the folder line.
        if (absentPages.Any())
        {
            report.AppendLine();
            report.AppendLine("## Absent pages:");
            foreach (var page in absentPages)
            {
                // All ids that point at the same missing WebAddress are joined on one line.
                report.AppendLine(string.Format("File: \"{0}\" - Ids: {1}", page.Key, string.Join(", ", page.Value)));
            }
        }

        // Groups with one id are dropped. Example: if the group page exists, CommonGroupPage is
        // listed with the "<default>" ids of WorkingWithGroupsId and the four group manager
        // topics, among others.
        var multiplyUsedPages = presentPages.Where(page => page.Value.Count > 1);
        if (multiplyUsedPages.Any())
        {
            report.AppendLine();
            report.AppendLine("## Pages used multiple times:");
            foreach (var page in multiplyUsedPages)
            {
                report.AppendLine(string.Format("File: \"{0}\" - Ids: {1}", page.Key, string.Join(", ", page.Value)));
            }
        }

        return report.ToString();
    }

    /// <summary>
    /// Get-or-create grouping helper. A key's list is created on first use, values keep their
    /// insertion order, and repeated values are not removed.
    /// </summary>
    private static void AddListEntry(Dictionary<string, List<string>> dict, string key, string value)
    {
        if (!dict.TryGetValue(key, out var list))
        {
            list = new List<string>();
            dict[key] = list;
        }
        list.Add(value);
    }

    /// <summary>
    /// Outer keys are topic ids and inner keys are sub ids or DefaultKey. Adding the same topic or
    /// sub id twice in this initializer throws ArgumentException when an instance is constructed.
    /// The map is public and mutable, so entries added later must also carry DefaultKey. Several
    /// topics reuse one WebPageEntry instance, while others create separate instances for the same
    /// file, such as AICoding.html and DocumentTypeReferenceManagerData.html. Both kinds are
    /// grouped by WebAddress in AnalyseFileAvailability.
    /// </summary>
    public Dictionary<string, Dictionary<string, WebPageEntry>> FileForTopicMap = new Dictionary<string, Dictionary<string, WebPageEntry>>
    {
        // About this manual
        {
            HelpIdHelper.AboutThisManualId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, DefaultAboutPage}
                ,{HelpIdHelper.ManualConventionsSubId, new WebPageEntry(DefaultAboutPage.Filename, @"#manual-conventions") }
            }
        },

        // Welcome control
        {
            HelpIdHelper.WelcomeControlId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Intro/IntroductionStartingATLAS.tiWelcomeScreen.html") }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingProjectsPage }
            }
        },

        {
            HelpIdHelper.ProjectControlId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Intro/IntroductionInterface.html") }
            }
        },

        // Managers
        {
            HelpIdHelper.DocumentManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagersForDocuments.html") }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingDocumentsPage }
                ,{ HelpIdHelper.GroupEmptyStateSubId, CommonGroupPage }
            }
        },
        {
            HelpIdHelper.QuotationManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagerForQuotations.html") }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingQuotationsPage }
                ,{ HelpIdHelper.GroupEmptyStateSubId, CreatingCodesPage }
            }
        },
        {
            HelpIdHelper.CodeManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagerForCodes.html") }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingCodesPage }
                ,{ HelpIdHelper.GroupEmptyStateSubId, CommonGroupPage }
            }
        },
        {
            HelpIdHelper.MemoManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagerForMemos.html") }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingMemosPage }
                ,{ HelpIdHelper.GroupEmptyStateSubId, CommonGroupPage }
            }
        },
        {
            HelpIdHelper.NetworkManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagerForNetworks.html") }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingNetworksPage }
                ,{ HelpIdHelper.GroupEmptyStateSubId, CommonGroupPage }
            }
        },

        {
            HelpIdHelper.LinkManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagerForLinks.html") }
            }
        },

        {
            HelpIdHelper.RelationManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Managers/ManagerForRelations.html") }
            }
        },

        // Manager Handler
        {
            HelpIdHelper.SurveyImportId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Documents/DocumentTypeSurveyDataIntro.html") }
            }
        },

        {
            HelpIdHelper.WorkingWithGroupsId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CommonGroupPage }
            }
        },

        // Group manager
        {
            HelpIdHelper.DocumentGroupManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CommonGroupPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CommonGroupPage }
            }
        },
        {
            HelpIdHelper.CodeGroupManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CommonGroupPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CommonGroupPage }
            }
        },
        {
            HelpIdHelper.MemoGroupManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CommonGroupPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CommonGroupPage }
            }
        },
        {
            HelpIdHelper.NetworkGroupManagerId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CommonGroupPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CommonGroupPage }
            }
        },

        // Network Editor
        {
            HelpIdHelper.NetworkEditorId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, new WebPageEntry(@"Networks/NetworksNetworkEditor.html") }
            }
        },

        // Big Browser
        {
            HelpIdHelper.CodeBrowserId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CreatingCodesPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingCodesPage }
            }
        },

        {
            HelpIdHelper.DocumentBrowserId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CreatingDocumentsPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingDocumentsPage }
            }
        },
        {
            HelpIdHelper.QuotationBrowserId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CreatingQuotationsPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingQuotationsPage }
            }
        },
        {
            HelpIdHelper.MemoBrowserId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CreatingMemosPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingMemosPage }
            }
        },
        {
            HelpIdHelper.NetworkBrowserId, new Dictionary<string, WebPageEntry>
            {
                {DefaultKey, CreatingNetworksPage }
                ,{ HelpIdHelper.ItemEmptyStateSubId, CreatingNetworksPage }
            }
        },

        // Code Document table

        {
            HelpIdHelper.CodeDocumentTableId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"CodeDocumentTable/CodeDocumentTable.html") }
            }
        },

        // Code Cooccurrence Table

        {
            HelpIdHelper.CodeCooccurrenceTableId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"CodeCooccurrence/CodeCoOccurrenceTable.html") }
            }
        },

        // Code Cooccurrence Explorer

        {
            HelpIdHelper.CodeCoOccurrenceExplorerId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"CodeCooccurrence/CodeCoOccurrenceExplorer.html") }
            }
        },

        // Query Tool

        {
            HelpIdHelper.QueryToolId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Querying/QueryTool.html") }
            }
        },

        // Smart Group Editor

        {
            HelpIdHelper.SmartGroupEditorId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"MainConcepts/MainConceptsAnalysis.html", "#smart-groups") }
            }
        },

        // Inter Coder Agreement

        {
            HelpIdHelper.EnableIntercoderAgreementId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"ICA/ICAMergingProjects.html") }
            }
        },
        {
            HelpIdHelper.IntercoderAgreementId, new Dictionary<string, WebPageEntry>
                {
                    { DefaultKey, new WebPageEntry(@"ICA/ICARunningAnalysis.html") }
                }
        },


        {
            HelpIdHelper.CreateNewProjectId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Project/ProjectCreatingNew.html")}
            }
        },

        {
            HelpIdHelper.ImportProjectId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Project/ProjectImportingAnExistingProject.html")}
            }
        },

        {
            HelpIdHelper.UserManagerId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey ,new WebPageEntry(@"Team/TeamUserAccounts.html") }
            }
        },

        {
            HelpIdHelper.QuotationReaderId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Quotations/QuotationReader.html") }
            }
        },

        {
            HelpIdHelper.RetrievalTool_ScopePageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCode.html") }
            }
        },

        {
            HelpIdHelper.RetrievalTool_PhraseSearchPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCodeTextSearch.html") }
            }
        },

        {
            HelpIdHelper.RetrievalTool_RegexSearchPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCodeRegularExpressions.html") }
            }
        },

        {
            HelpIdHelper.RetrievalTool_NERPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCodeNER.html") }
            }
        },

        {
            HelpIdHelper.RetrievalTool_SentimentAnalysisPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCodeSentimentAnalysis.html") }
            }
        },

        {
            HelpIdHelper.RetrievalTool_ResultPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, QuotationReaderPage }
            }
        },

        {
            HelpIdHelper.ReferencManagerImportId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Documents/DocumentTypeReferenceManagerData.html") }
            }
        },

        {
            HelpIdHelper.TwitterImportId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Documents/DocumentTypeTwitterDataImport.html") }
            }
        },

        {
            HelpIdHelper.SPSSExportId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Export/ExportForFurtherStatisticalAnalysis.html") }
            }
        },

        {
            HelpIdHelper.FindRedundantCodingId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Tools/ToolsFindingRedundantCodings.html") } 
            }
        },

        {
            HelpIdHelper.SearchProjectId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Tools/ToolsProjectSearch.html")  }
            }
        },

        {
            HelpIdHelper.WordCloudId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Exploring/ExploringWordClouds.html") }
            }
        },

        {
            HelpIdHelper.WordListId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Exploring/ExploringWordLists.html") }
            }
        },

        {
            HelpIdHelper.SplitCodeID, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Codes/CodesSplitting.html") } 
            }
        },

        {
            HelpIdHelper.StopListId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, StopListPage } 
            }
        },

        {
            HelpIdHelper.FocusGroupdataAutoCodingId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"FocusGroups/FocusGroupData.html") }
            }
        },

        {
            HelpIdHelper.MemoAndCommentEditorID, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Memos/MemosAndComments.html") } 
            }
        },

        {
            HelpIdHelper.ExportTransferBundleId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Project/ProjectManagementTransfer.html") }
            }
        },

        {
            HelpIdHelper.ExportQPDXId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Export/ExportQDPXUniversalDataExchange.html") }
            }
        },

        {
            HelpIdHelper.MergeProjectId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Team/TeamWorkMergingProjects.html") }
            }
        },

        {
            HelpIdHelper.ProjectBackupId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Project/ProjectManagementCopy.html") }
            }
        },

        {
            HelpIdHelper.OptionsId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Appendix/AppendixPreferenceSettings.html")} 
            }
        },

        {
            HelpIdHelper.DocumentViewerId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Margin/MarginArea.html") } 
            }
        },

        {
            HelpIdHelper.OpinionMiningId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCodeOpinionMining.html") } 
            }
        },

        {
            HelpIdHelper.ConceptsId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/SearchAndCodeFindConcepts.html") }
            }
        },

        {
            HelpIdHelper.EndnoteImportId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Documents/DocumentTypeReferenceManagerData.html") }
            }
        },

        {
            HelpIdHelper.ExistingProjectImportId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"Project/ProjectImportingAnExistingProject.html") }
            }
        },

        {
            HelpIdHelper.AICodingPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/AICoding.html") }
            }
        },

        {
            HelpIdHelper.AICodingIntentionalPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/IntentionalAICoding.html") }
            }
        },

        // AI Summary
        {
            HelpIdHelper.AISummaryPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/AISummaries.html") }
            }
        },
        // AI Coding Results
        {
            HelpIdHelper.AICodingResultsPageId, new Dictionary<string, WebPageEntry>
            {
                { DefaultKey, new WebPageEntry(@"SearchAndCode/AICoding.html") }
            }
        }
    };
}
