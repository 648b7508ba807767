namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    internal partial class UiStrings_zh {
        
        /// <summary>
        ///   查找类似 Membership &amp; Similarity Query: {0} 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Merged &amp; identical {0} items 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Merged &amp; identical network nodes 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 These network view nodes are in both projects and were automatically merged due to their identical content. 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 New network nodes 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 These network view nodes from the merge bundle became new network view nodes in the current project. 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Conflicts due to different membership 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The identical quotations from the merge bundle were added to the current project with a different ID. 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Merged &amp; identical quotations 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Memberships 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Identical quotations 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Codings 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Codings（已忽略） 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 These are quotations from the merge bundle that became new quotations in the current project.  Coded items were ignored since the qutooations were identified as identical 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Conflicts in memberships 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Color 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Document 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Document group 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Link 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Table of locations 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Location table row 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Memo 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Memo group 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Memo type 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network view 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network view group 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Node 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Quotation 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Relation type 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Code 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Code group 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 User 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Word 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Word list 的本地化字符串。
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OK, merge {0} into {1}... 的本地化字符串。
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Merge [{0}] into [{1}] 的本地化字符串。
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 New Project Name 的本地化字符串。
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 An error occurred in the merge process. Please send an email with your merge project and merge bundle to support. Thank you! 
        ///
        ///The merged project is stored here:
        ///{0} 的本地化字符串。
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Merge successful!
        ///
        ///The merged project is stored here:
        ///{0}
        ///
        ///{1} 的本地化字符串。
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute3 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The merge was cancelled successfully 的本地化字符串。
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute4 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Apply selected functions 的本地化字符串。
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Functions 的本地化字符串。
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 List ({0} found) 的本地化字符串。
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}：{1} 的本地化字符串。
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 List {0}/{1} ({2} found) 的本地化字符串。
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 List ({0} found) - {1} 的本地化字符串。
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle4 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 NetworkViewGroupQueryViewModel.Name 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("NetworkViewGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Group duplicated 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Group has been duplicated successfully 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Duplicate Network View Group [{0}] 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups List 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups List 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network Groups are used as a go-to list for functions that exist in multiple networks, to save the time of finding them each time again. Networks groups can for example be helpful for merging networks, or applying a function to multiple nets at a time.
        ///
        ///This group could not be deleted since it still contains at least one function {0}.
        /// </summary>
        internal static string NetworkViewGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups - Add items to group 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Group - Add items to group 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0} networks were added to the group 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The group has been changed successfully 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Add Items to Network View Group [{0}] 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Group items added 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups - Remove Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups deleted 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Undo Remove Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ATLAS.ti - List of Network View Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Excel Column export definition 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ExcelExportColumnDefinition {0} 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups - Remove from Group 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Group - Remove Networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0} networks were removed. 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The networks were removed successfully.
        ///The network groups themselves were not affected. 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remove Items from Network View Group [{0}] 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Group items removed 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Presentation options 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Show create date for networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Show network owner 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network view group commands 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network group actions 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rename 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Delete 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Actions for a single network 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move network up 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move network down 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Action 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Jump to network 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Group actions 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remove networks from group 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Delete networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network view group commands 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remove Items 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View Groups - Remove Networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0} networks were deleted 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The network views were removed. However, the network view groups themselves were not deleted.
        ///{0} 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remove Items from Network View Group [{0}] 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Group items deleted 的本地化字符串。
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remove Networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network Views - Delete 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0} Networks were removed 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The networks were removed successfully 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remove Networks [{0}] 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Networks removed 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Title of the network 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network Groups are used as a go-to list for networks that exist in multiple projects, to save the time of locating them each time again. Networks groups can for example be helpful for merging networks, or applying codings to multiple nets.
        ///
        ///This group could not be deleted since it still contains at least one network {0}.
        /// </summary>
        internal static string NetworkViewsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network Groups are used as a go-to list for networks that exist in multiple projects, to save the time of locating them each time again. Networks groups can for example be helpful for merging networks, or applying codings to multiple nets.
        ///
        ///Not all selected groups could be deleted since some of them still contain networks. Only empty groups can be deleted. 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 - global network filters have been cleared 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Save changes 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Global network filters [{0}] have been successfully cleared. 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cleared global filters for one or more networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 My Network Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Additional network groups of other users 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 List 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 All Networks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 My Network Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Additional network view groups of other users 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}/{1} Networks found ({2}) 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}/{1} Network Groups found({2}) 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}. Filter: {1} 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Title 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Title of the network 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Networks duplicated 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The network has been duplicated successfully 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Duplicate selected Netowrks 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Groups 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network View List 的本地化字符串。
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
    }
}
