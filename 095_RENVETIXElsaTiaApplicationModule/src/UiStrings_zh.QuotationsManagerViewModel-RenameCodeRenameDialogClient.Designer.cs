namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_zh {
        
        public static string QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_SingleGroupFilterHeading", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_" +
                        "ExcelExportColumnDefinition", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_" +
                        "ExcelExportColumnDefinition2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommented" +
                        "Criterion", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommented" +
                        "Criterion2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOr" +
                        "ModifiedByUserCriterion", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOr" +
                        "ModifiedByUserCriterion2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOr" +
                        "ModifiedThisWeekCriterion", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOr" +
                        "ModifiedThisWeekCriterion2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOr" +
                        "ModifiedTodayCriterion", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOr" +
                        "ModifiedTodayCriterion2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetExcelExportMetaData__meta_Title", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__GetGrouingFunction__this_Uncoded__ctor_Tag {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetGrouingFunction__this_Uncoded__ctor_Tag", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute2", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute3", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute4 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute4", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_caption", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_savingChang" +
                        "esText", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_undoTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__QuickCodingCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__QuickCodingCommand_Execute", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChangesTe" +
                        "xt", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_cancelMess" +
                        "age", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_savingChan" +
                        "gesText", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_successMes" +
                        "sage", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_undoTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationsManagerViewModel__SetRelationType_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetRelationType_Execute", UiStrings_zh.resourceCulture);
            }
        }
        public static string QuotationViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("QuotationViewModel__CreateExpandMenu", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedoToolTipConverter__Convert {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Convert", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedoToolTipConverter__Convert2 {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Convert2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingPairViewModel__GetQuotationSummary {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingPairViewModel__GetQuotationSummary2 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingPairViewModel__GetQuotationSummary3 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__Execute_undoTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__msg {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__msg", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result3 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result4 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result4", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result5 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result5", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result6 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result6", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_EntityNameCriteri" +
                        "on", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_QuotationNameCri" +
                        "terion", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__MergeQuotations_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__Execute_undoTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__MergeQuotations_Execute__msg {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__msg", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__MergeQuotations_Execute__questionTemplate {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__questionTemplate", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__MergeQuotations_Execute__result {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__MergeQuotations_Execute__result2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__MergeQuotations_Execute__result3 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__PerformRefreshUsingTasks {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks", UiStrings_zh.resourceCulture);
            }
        }
        public static string RedundantCodingsViewModel__PerformRefreshUsingTasks2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RegexSearchViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__ExecuteQuery__Execute_cancelMessage", UiStrings_zh.resourceCulture);
            }
        }
        public static string RegexSearchViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__ExecuteQuery__Execute_caption", UiStrings_zh.resourceCulture);
            }
        }
        public static string RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelect" +
                        "or", UiStrings_zh.resourceCulture);
            }
        }
        public static string RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelect" +
                        "or2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleT" +
                        "extCriterion_RelationTypeViewModel_", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__defaults", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_SingleGroupFilterHeading", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_4", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_5", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_6", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_7", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertab" +
                        "leSimpleCriterion_RelationTypeViewModel_8", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition4", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition5", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition6", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition7", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__RemoveColorCommand_CanExecute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RemoveColorCommand_CanExecute", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__RenameItemCommand_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__RenameItemCommand_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeManagerViewModel__RenameItemCommand_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__IsSymmetriChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__IsSymmetriChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__IsTransitiveChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__IsTransitiveChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__LayoutDirectionChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LayoutDirectionChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__LineColorChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineColorChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__LineStyleChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineStyleChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__LineWidthChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineWidthChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__NameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__NameChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__SetLayoutType__this_LayoutType {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__SetLayoutType__this_LayoutType2 {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType2", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__SetLayoutType__this_LayoutType3 {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType3", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__ShortNameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__ShortNameChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RelationTypeViewModel__SymbolicNameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SymbolicNameChanged", UiStrings_zh.resourceCulture);
            }
        }
        public static string RenameCodeRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient", UiStrings_zh.resourceCulture);
            }
        }
        public static string RenameCodeRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteSuccessMessage", UiStrings_zh.resourceCulture);
            }
        }
        public static string RenameCodeRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteTitle", UiStrings_zh.resourceCulture);
            }
        }
        public static string RenameCodeRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteUndoMessage", UiStrings_zh.resourceCulture);
            }
        }
    }
}
