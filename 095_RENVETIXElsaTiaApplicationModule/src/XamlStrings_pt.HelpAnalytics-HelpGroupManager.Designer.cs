namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Title" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Disable" +
                        "Reason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_T" +
                        "itle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_D" +
                        "isableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_T" +
                        "itle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Disab" +
                        "leReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_CreateSnapShot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_Creat" +
                        "eSnapShot_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_CreateSnapShot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_Creat" +
                        "eSnapShot_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_QueryAddress_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_Query" +
                        "Address_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_QueryAddress_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentViewers_GIS_GISDocumentRibbonTemplates_Query" +
                        "Address_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Di" +
                        "sableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Ti" +
                        "tle", resourceCulture);
            }
        }
    }
}
