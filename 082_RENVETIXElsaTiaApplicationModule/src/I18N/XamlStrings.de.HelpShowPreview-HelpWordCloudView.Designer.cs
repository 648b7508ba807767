namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_de {
        
        internal static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text", resourceCulture);
            }
        }
    }
}
