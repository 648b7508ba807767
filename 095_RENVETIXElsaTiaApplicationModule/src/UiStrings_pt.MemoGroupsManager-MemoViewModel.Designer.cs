namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para procurar cadeias de caracteres localizadas etc.
    /// </summary>
    public partial class UiStrings_pt {

        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MemoHelpers__EditMemo__binding_ConverterParameter {
            get {
                return ResourceManager.GetString("MemoHelpers__EditMemo__binding_ConverterParameter", resourceCulture);
            }
        }
        
        public static string MemoHelpers__EditMemo__binding_ConverterParameter2 {
            get {
                return ResourceManager.GetString("MemoHelpers__EditMemo__binding_ConverterParameter2", resourceCulture);
            }
        }
        
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MemosBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("MemosBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string MemosManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("MemosManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string MemosManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("MemosManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string MemosManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("MemosManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportDefinitions {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string MemoViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
    }
}
