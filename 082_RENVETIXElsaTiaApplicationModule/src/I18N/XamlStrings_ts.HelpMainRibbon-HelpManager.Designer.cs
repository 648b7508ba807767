namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_ts {
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text", resourceCulture);
            }
        }
    }
}
