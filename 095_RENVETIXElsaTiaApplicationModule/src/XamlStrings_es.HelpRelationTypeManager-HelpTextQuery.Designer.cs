namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ShowComments_Comments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowComments_Comments_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ShowComments_Comments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowComments_Comments_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text", resourceCulture);
            }
        }
    }
}
