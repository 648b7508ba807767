namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_ts {
        
        /// <summary>
        ///   Looks up a localized string similar to You need to select at least one code to enable reporting..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the command is disabled, then you have selected none or a wrong color..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Print Template.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows all comments to express your ideas..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowComments_Comments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowComments_Comments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowComments_Comments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowComments_Comments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows all groups and lets you create new ones..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Group.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows how things appear when printed..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Preview.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows all hierarchically structured codes and their color..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codification Tree.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows you to define the name and color of a new free code..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Code.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to select one normal code..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creates a copy of the current result and saves it as static smart code..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Code Snapshot.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select at least one code to delete quotations.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deletes codes or quotations with codes assigned. Click on the desired function and follow the given guidance..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Codes and Quotations.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creates a copy of the selected code with all its definitions and all its quotations..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Code.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select one code to open the import file dialog..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Code.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows an alphabetical list of all codes with additional properties and analytics..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes and Code Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need to select more than 2 codes to enable merging..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combines the selected codes. Additional quotations will be created where more than one code has been used..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Codes.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combines the selected code(s) with the global selected.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Codings.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens network view to build a graph of the project..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Network View.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select at least one code to enable the command..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes the color of selected code(s) in margin area and in the documents..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Line Color.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Divides the selected codes into segments with non-overlapping code applications..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Codes.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need to select at least two codes to enable word cloud..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens Word Cloud Tool to compare the texts.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Word Cloud.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need to select a code to enable this command..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows a word list of the selected code.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Word List.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized screen tip text of the clear global code filter command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized screen tip title of the clear global code filter command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized screen tip text of the set global code filter command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized screen tip title of the set global code filter command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized screen tip text of the author entry in the text query history list.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized screen tip title of the author entry in the text query history list.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closes all open documents and starts a new search..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Search.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lets the displayed quotations, documents, memos or networks of the last query run as new text query..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refine Search.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to code links written in the field “About”..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search About Field.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to comments..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Comments.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to document content..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Content.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to document groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Document Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to documents..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Document Names.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to hyperlinks. If PDFs are searched further text query parameters are not available and will be disabled. (Code filter works as well.).
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Hyperlinks in the Project.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to memo groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Memo Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to memos..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Memos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to code names..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Code Names.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to network groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Network Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to networks..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Networks.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to quotations..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Quotations.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to code groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Code Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initiats a text query search restricted  to codes..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Codes.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows all results of the query..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View All Hits.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in code links..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View About Field.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in comments..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Comments.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in document content..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Content.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in document groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Document Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in document names..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Document Names.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hides all hits in each element except the first..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View First Hit Only.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all hyperlinks in the project..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Hyperlinks in the Project.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in memo groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Memo Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in memos..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Memos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in code names..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Code Names.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in network groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Network Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in networks..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Networks.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ends the current search and restores the prior view as it was before starting the search (prior hit or margin height)..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Text Query Search.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in quotations..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Quotations.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in code groups..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Code Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For showing all results of the text query in code names..
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text", resourceCulture);
            }
        }
    }
}
