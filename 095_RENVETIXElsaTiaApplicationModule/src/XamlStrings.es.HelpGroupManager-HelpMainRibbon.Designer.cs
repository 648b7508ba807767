namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_Information_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_Information_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_Information_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_Information_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ListModeTiles_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeTiles_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ListModeTiles_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeTiles_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurre" +
                        "nceExplorer_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurre" +
                        "nceExplorer_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title" +
                        "", resourceCulture);
            }
        }
    }
}
