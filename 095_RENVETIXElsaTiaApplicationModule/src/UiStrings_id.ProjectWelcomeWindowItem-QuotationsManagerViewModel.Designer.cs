namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_id {
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern4 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern4", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern5 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern5", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern6 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern6", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern7 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern7", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern8 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern8", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern9 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern9", resourceCulture);
            }
        }

        public static string QDPAProjectImportServiceImplementation__InternalExecute__Error_caption {
            get {
                return ResourceManager.GetString("QDPAProjectImportServiceImplementation__InternalExecute__Error_caption", resourceCulture);
            }
        }

        public static string Query__AddOperator__Execute_caption {
            get {
                return ResourceManager.GetString("Query__AddOperator__Execute_caption", resourceCulture);
            }
        }

        public static string Query__Code__Operator_Complement__Execute_undoTitle {
            get {
                return ResourceManager.GetString("Query__Code__Operator_Complement__Execute_undoTitle", resourceCulture);
            }
        }

        public static string Query__Group__Operator_Complement__Execute_undoTitle {
            get {
                return ResourceManager.GetString("Query__Group__Operator_Complement__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_AndroidFormat {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_AndroidFormat", resourceCulture);
            }
        }

        public static string QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_IPadFormat {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_IPadFormat", resourceCulture);
            }
        }

        public static string QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_QdpaFormat {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_QdpaFormat", resourceCulture);
            }
        }

        public static string QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_TransfereBundleFormat {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_TransfereBundleFormat", resourceCulture);
            }
        }

        public static string QueryToolEditorViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QueryToolEditorViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagArgument_Execute__caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__caption", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__caption2", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__undoTitle2", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagGroupArgument_Execute__caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__caption", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagGroupArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__caption2", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle2", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Cooccur_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Cooccur_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Down_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Down_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Encloses_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Encloses_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Follows_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Follows_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption", resourceCulture);
            }
        }

        public static string QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_text", resourceCulture);
            }
        }

        public static string QueryToolViewModel__HandleTagRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagRecursionValidationError__Inform_caption", resourceCulture);
            }
        }

        public static string QueryToolViewModel__HandleTagRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagRecursionValidationError__Inform_text", resourceCulture);
            }
        }

        public static string QueryToolViewModel__InitalizeFilters__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("QueryToolViewModel__InitalizeFilters__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        public static string QueryToolViewModel__InitalizeFilters__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QueryToolViewModel__InitalizeFilters__ctor_QuotationNameCriterion", resourceCulture);
            }
        }

        public static string QueryToolViewModel__OverlappedBy_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__OverlappedBy_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Overlaps_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Overlaps_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Precedes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Precedes_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Siblings_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Siblings_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Up_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Up_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModel__Within_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Within_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__GetReportSettings {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__GetReportSettings__FilterGeneric {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__FilterGeneric", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__GetReportSettings__reportTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__reportTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__GetReportSettings__reportTitle2 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__reportTitle2", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__GetReportSettings__titleTemplate {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__titleTemplate", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__GetReportSettings__titleTemplate2 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__titleTemplate2", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_caption", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_text", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_caption", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_text", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__Intersection_Execute {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Intersection_Execute", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__SwapArgumentsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__SwapArgumentsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__SymmetricalDifference_Execute {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__SymmetricalDifference_Execute", resourceCulture);
            }
        }

        public static string QueryToolViewModelBase__Union_Execute {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Union_Execute", resourceCulture);
            }
        }

        public static string QuickCodingHelpTextConverter__Convert__baseTerm {
            get {
                return ResourceManager.GetString("QuickCodingHelpTextConverter__Convert__baseTerm", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__Export_Error__message {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Export_Error__message", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__Export_Error__title {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Export_Error__title", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__ExportExcel__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_cancelMessage", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__ExportExcel__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_caption", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__ExportExcel__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_successMessage", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__GetExcelExportMetaData__meta_GroundednessText {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportMetaData__meta_GroundednessText", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle", resourceCulture);
            }
        }

        public static string QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle", resourceCulture);
            }
        }

        public static string QuotationItem__UpdateNumberOfCodings__moreCodings {
            get {
                return ResourceManager.GetString("QuotationItem__UpdateNumberOfCodings__moreCodings", resourceCulture);
            }
        }

        public static string QuotationItem__UpdateNumberOfCodings__noCodings {
            get {
                return ResourceManager.GetString("QuotationItem__UpdateNumberOfCodings__noCodings", resourceCulture);
            }
        }

        public static string QuotationItem__UpdateNumberOfCodings__oneCoding {
            get {
                return ResourceManager.GetString("QuotationItem__UpdateNumberOfCodings__oneCoding", resourceCulture);
            }
        }

        public static string QuotationReaderListViewModel__ApplyLastRecentCodes__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__ApplyLastRecentCodes__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationReaderListViewModel__DeleteQuotations__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__DeleteQuotations__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationReaderListViewModel__RealizeQuotation__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__RealizeQuotation__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationReaderListViewModel__RealizeSuggestedCodings__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__RealizeSuggestedCodings__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationReaderListViewModel__UnlinkSuggestedCode__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__UnlinkSuggestedCode__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format2 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format2", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format3 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format3", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format4 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format4", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format5 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format5", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format6 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format6", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format7 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format7", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format8 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format8", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetCaption__format9 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format9", resourceCulture);
            }
        }

        public static string QuotationReaderViewModel__SetDefaultCaption__this_Caption {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetDefaultCaption__this_Caption", resourceCulture);
            }
        }

        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        public static string QuotationsBrowser__InitializeFilters__criterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsBrowser__InitializeFilters__criterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }

        public static string QuotationsManager__ExecuteMerge {
            get {
                return ResourceManager.GetString("QuotationsManager__ExecuteMerge", resourceCulture);
            }
        }

        public static string QuotationsManager__PromptEnterCodes {
            get {
                return ResourceManager.GetString("QuotationsManager__PromptEnterCodes", resourceCulture);
            }
        }

        public static string QuotationsManager__PromptEnterCodes2 {
            get {
                return ResourceManager.GetString("QuotationsManager__PromptEnterCodes2", resourceCulture);
            }
        }

        public static string QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_caption", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateGroupingList8 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList8", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateSearchForItemsCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSearchForItemsCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__CreateSmartCodeCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSmartCodeCommand_Execute", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ExcelExport_Execute__key {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ExcelExport_Execute__key2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ExcelExport_Execute__key3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key3", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ExcelExport_Execute__key5 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key5", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ExcelExport_Execute__key6 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key6", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
    }
}
