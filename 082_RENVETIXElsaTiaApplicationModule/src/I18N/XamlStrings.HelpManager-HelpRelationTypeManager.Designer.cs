namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings {
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Rename_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Rename_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Rename_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MergeProject_StartMerge_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_StartMerge_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_AutoCoding_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_AutoCoding_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_AutoCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_AutoCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_AutoCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_AutoCoding_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Quick_Save_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Quick_Save_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Quick_Save_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Quick_Save_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenCoding_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Title", resourceCulture);
            }
        }
    }
}
