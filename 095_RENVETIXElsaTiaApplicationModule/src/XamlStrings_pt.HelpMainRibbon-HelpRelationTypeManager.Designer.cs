namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N
{

    public partial class XamlStrings_pt
    {

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Author_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Author_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Delete_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Delete_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Rename_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Rename_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_Manager_Rename_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_DisableReason
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_DisableReason", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Text", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Title
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordList_Title", resourceCulture);
            }
        }

        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Text
        {
            get
            {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Text", resourceCulture);
            }
        }
    }
}
