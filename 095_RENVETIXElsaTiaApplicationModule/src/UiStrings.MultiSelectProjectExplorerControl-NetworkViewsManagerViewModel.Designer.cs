namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings {
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName8 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName8", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName9 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName9", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName10 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName10", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName11 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName11", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName12 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName12", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName13 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName13", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName14 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName14", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName15 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName15", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName16 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName16", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName17 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName17", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName18 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName18", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName2", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName3", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName4 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName4", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName5 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName5", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName6 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName6", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName7 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName7", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName8 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName8", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetProjectName9 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetProjectName9", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__LinkLauncher_Click__Inform_caption {
            get {
                return ResourceManager.GetString("NetworkViewEditor__LinkLauncher_Click__Inform_caption", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__LinkLauncher_Click__Inform_text {
            get {
                return ResourceManager.GetString("NetworkViewEditor__LinkLauncher_Click__Inform_text", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryItem_PrepareClosing__result__Ask_caption {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryItem_PrepareClosing__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryItem_PrepareClosing__result__Ask_text {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryItem_PrepareClosing__result__Ask_text", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__ToggleAddNodes_Click__c_Title {
            get {
                return ResourceManager.GetString("NetworkViewEditor__ToggleAddNodes_Click__c_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__ToggleAddNodes_Click__c_TooltipCloseButton {
            get {
                return ResourceManager.GetString("NetworkViewEditor__ToggleAddNodes_Click__c_TooltipCloseButton", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("NetworkViewGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetExcelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions", resourceCulture);
            }
        }
    }
}
