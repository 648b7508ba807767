namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {
        
        public static string TagGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string TagManager__CreateSmartCodeDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("TagManager__CreateSmartCodeDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string TagManager__CreateSmartCodeDialogClient__Validate {
            get {
                return ResourceManager.GetString("TagManager__CreateSmartCodeDialogClient__Validate", resourceCulture);
            }
        }
        
        public static string TagManager__CreateSmartCodeDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("TagManager__CreateSmartCodeDialogClient__Validate2", resourceCulture);
            }
        }
        
        public static string TagModelList__DefaultItemAction__Caption {
            get {
                return ResourceManager.GetString("TagModelList__DefaultItemAction__Caption", resourceCulture);
            }
        }
        
        public static string TagQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("TagQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        public static string TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption {
            get {
                return ResourceManager.GetString("TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption", resourceCulture);
            }
        }
        
        public static string TagsDocumentsCalculation__DisplayName {
            get {
                return ResourceManager.GetString("TagsDocumentsCalculation__DisplayName", resourceCulture);
            }
        }
        
        public static string TagsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("TagsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string TagsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("TagsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string TagsManager__ImportCodebook__Error_caption {
            get {
                return ResourceManager.GetString("TagsManager__ImportCodebook__Error_caption", resourceCulture);
            }
        }
        
        public static string TagsManager__ImportCodebook__errorText {
            get {
                return ResourceManager.GetString("TagsManager__ImportCodebook__errorText", resourceCulture);
            }
        }
        
        public static string TagsManager__OpenRedundantCodingsAnalyzer {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer", resourceCulture);
            }
        }
        
        public static string TagsManager__OpenRedundantCodingsAnalyzer__Caption {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__Caption", resourceCulture);
            }
        }
        
        public static string TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction", resourceCulture);
            }
        }
        
        public static string TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction2 {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction2", resourceCulture);
            }
        }
        
        public static string TagsManager__QueryDeleteQuotations__Ask_caption {
            get {
                return ResourceManager.GetString("TagsManager__QueryDeleteQuotations__Ask_caption", resourceCulture);
            }
        }
        
        public static string TagsManager__QueryDeleteQuotations__Ask_text {
            get {
                return ResourceManager.GetString("TagsManager__QueryDeleteQuotations__Ask_text", resourceCulture);
            }
        }
        
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__reason {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__reason", resourceCulture);
            }
        }
        
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__reason2 {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__reason2", resourceCulture);
            }
        }
        
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__title {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__title", resourceCulture);
            }
        }
        
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__title2 {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__title2", resourceCulture);
            }
        }
        
        public static string TagsManager__this_ReportTexts_ReportTitle_ElraVan_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("TagsManager__this_ReportTexts_ReportTitle_ElraVan_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ChangeTagColor {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ChangeTagColor", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CodeTreeCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CodeTreeCommand_Execute__Caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateFreeCode {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateFreeCode", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateGroupingList8 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList8", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__CreateSmartCodeSnapshot_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSmartCodeSnapshot_Execute", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__DeleteCodesCommand_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DeleteCodesCommand_Execute", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__DeleteCodesCommand_Execute2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DeleteCodesCommand_Execute2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__DuplicateCode_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DuplicateCode_Execute", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCode_Error__message", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCode_Error__title", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCode_Error__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCode_Error__message", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCode_Error__title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCode_Error__title", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCodes_Execute__Error_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCodes_Execute__Error_caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_caption2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCodes_Execute__Error_text {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_text", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCodes_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__MergeCodes_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__MergeCodes_Execute", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__RemoveTagColor {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__RemoveTagColor", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
    }
}
