namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    internal partial class XamlStrings
    {
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_AutoCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_AutoCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_AutoCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_AutoCoding_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameLinkTarget_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Documents_RenameQuotation_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_Information_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_Information_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_Information_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_Information_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ListModeTiles_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeTiles_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ListModeTiles_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeTiles_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Title", resourceCulture);
            }
        }
    }
}
