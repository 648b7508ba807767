namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_de {
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable3", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable5", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable6", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__Caption", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute3 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute3", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute4 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute4", resourceCulture);
            }
        }
        
        internal static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle", resourceCulture);
            }
        }
        
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle2", resourceCulture);
            }
        }
        
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle3", resourceCulture);
            }
        }
        
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle4 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle4", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("NetworkViewGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
    }
}
