namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_de {

        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelEx" +
                        "portColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelEx" +
                        "portColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelEx" +
                        "portColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelEx" +
                        "portColumnDefinition8", resourceCulture);
            }
        }
        
        internal static string QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__InitializeFilters__criterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsBrowser__InitializeFilters__criterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__ExecuteMerge {
            get {
                return ResourceManager.GetString("QuotationsManager__ExecuteMerge", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__PromptEnterCodes {
            get {
                return ResourceManager.GetString("QuotationsManager__PromptEnterCodes", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__PromptEnterCodes2 {
            get {
                return ResourceManager.GetString("QuotationsManager__PromptEnterCodes2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToStr" +
                        "ing___", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_can" +
                        "celMessage", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_sav" +
                        "ingChangesText", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_suc" +
                        "cessMessage", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_und" +
                        "oTitle", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateGroupingList8 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList8", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameC" +
                        "riterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateSearchForItemsCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSearchForItemsCriterion__ctor_QuotationNa" +
                        "meCriterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__CreateSmartCodeCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSmartCodeCommand_Execute", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__key {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__key2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__key3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key3", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__key5 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key5", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__key6 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key6", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelRe" +
                        "port", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ct" +
                        "or_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ct" +
                        "or_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityComme" +
                        "ntedCriterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityComme" +
                        "ntedCriterion2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCrea" +
                        "tedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCrea" +
                        "tedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCrea" +
                        "tedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCrea" +
                        "tedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCrea" +
                        "tedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCrea" +
                        "tedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetExcelExportDefinitions__definition__ctor_Exce" +
                        "lExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute3", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute4 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute4", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ListCodingCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ListCodingCommand_Execute", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__ListCodingCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ListCodingCommand_Execute__Execute_savingChange" +
                        "sText", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__OpenCodingCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__OpenCodingCommand_Execute", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__OpenCodingCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__OpenCodingCommand_Execute__Execute_savingChange" +
                        "sText", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__QuickCodingCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__QuickCodingCommand_Execute", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChang" +
                        "esText", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_canc" +
                        "elMessage", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_savin" +
                        "gChangesText", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_succe" +
                        "ssMessage", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_undoT" +
                        "itle", resourceCulture);
            }
        }
        
        internal static string QuotationsManagerViewModel__SetRelationType_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetRelationType_Execute", resourceCulture);
            }
        }
        
        internal static string QuotationViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("QuotationViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string RedoToolTipConverter__Convert {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Convert", resourceCulture);
            }
        }
        
        internal static string RedoToolTipConverter__Convert2 {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string RedundantCodingPairViewModel__GetQuotationSummary {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary", resourceCulture);
            }
        }
        
        internal static string RedundantCodingPairViewModel__GetQuotationSummary2 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary2", resourceCulture);
            }
        }
        
        internal static string RedundantCodingPairViewModel__GetQuotationSummary3 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary3", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__msg {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__msg", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result2", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result3 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result3", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result4 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result4", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result5 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result5", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result6 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result6", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_EntityNameCr" +
                        "iterion", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_QuotationNa" +
                        "meCriterion", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__MergeQuotations_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__MergeQuotations_Execute__msg {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__msg", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__MergeQuotations_Execute__questionTemplate {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__questionTemplate", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__MergeQuotations_Execute__result {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__MergeQuotations_Execute__result2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result2", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__MergeQuotations_Execute__result3 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result3", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__PerformRefreshUsingTasks {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsViewModel__PerformRefreshUsingTasks2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSi" +
                        "mpleTextCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInv" +
                        "ertableSimpleCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInv" +
                        "ertableSimpleCriterion_RelationTypeViewModel_2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInv" +
                        "ertableSimpleCriterion_RelationTypeViewModel_3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInv" +
                        "ertableSimpleCriterion_RelationTypeViewModel_4", resourceCulture);
            }
        }
    }
}
