namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_ts {

        public static string QuotationsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__GetGrouingFunction__this_Uncoded__ctor_Tag {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetGrouingFunction__this_Uncoded__ctor_Tag", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute2", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute3", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__HyperLinkStartCommand_Execute4 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__HyperLinkStartCommand_Execute4", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_caption", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__LinkWithNewRelationType_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__QuickCodingCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__QuickCodingCommand_Execute", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetGlobalQuotationFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string QuotationsManagerViewModel__SetRelationType_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__SetRelationType_Execute", resourceCulture);
            }
        }

        public static string QuotationViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("QuotationViewModel__CreateExpandMenu", resourceCulture);
            }
        }

        public static string RedoToolTipConverter__Convert {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Convert", resourceCulture);
            }
        }

        public static string RedoToolTipConverter__Convert2 {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Convert2", resourceCulture);
            }
        }

        public static string RedundantCodingPairViewModel__GetQuotationSummary {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary", resourceCulture);
            }
        }

        public static string RedundantCodingPairViewModel__GetQuotationSummary2 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary2", resourceCulture);
            }
        }

        public static string RedundantCodingPairViewModel__GetQuotationSummary3 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__GetQuotationSummary3", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__Execute_undoTitle", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__msg {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__msg", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result2", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result3 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result3", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result4 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result4", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result5 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result5", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__ExecuteRemoveCodingAction__result6 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__ExecuteRemoveCodingAction__result6", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__InitializeFilters__nameFilter__ctor_QuotationNameCriterion", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__MergeQuotations_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__MergeQuotations_Execute__msg {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__msg", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__MergeQuotations_Execute__questionTemplate {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__questionTemplate", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__MergeQuotations_Execute__result {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__MergeQuotations_Execute__result2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result2", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__MergeQuotations_Execute__result3 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__MergeQuotations_Execute__result3", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__PerformRefreshUsingTasks {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks", resourceCulture);
            }
        }

        public static string RedundantCodingsViewModel__PerformRefreshUsingTasks2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks2", resourceCulture);
            }
        }

        public static string RegexSearchViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__ExecuteQuery__Execute_cancelMessage", resourceCulture);
            }
        }

        public static string RegexSearchViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__ExecuteQuery__Execute_caption", resourceCulture);
            }
        }

        public static string RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector", resourceCulture);
            }
        }

        public static string RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("RegexSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__CreateNewRelation_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute3", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__defaults", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_3", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_4", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__RemoveColorCommand_CanExecute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RemoveColorCommand_CanExecute", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__RenameItemCommand_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__RenameItemCommand_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute2", resourceCulture);
            }
        }

        public static string RelationTypeManagerViewModel__RenameItemCommand_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute3", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__IsSymmetriChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__IsSymmetriChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__IsTransitiveChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__IsTransitiveChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__LayoutDirectionChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LayoutDirectionChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__LineColorChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineColorChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__LineStyleChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineStyleChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__LineWidthChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineWidthChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__NameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__NameChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__SetLayoutType__this_LayoutType {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__SetLayoutType__this_LayoutType2 {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType2", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__SetLayoutType__this_LayoutType3 {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType3", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__ShortNameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__ShortNameChanged", resourceCulture);
            }
        }

        public static string RelationTypeViewModel__SymbolicNameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SymbolicNameChanged", resourceCulture);
            }
        }

        public static string RenameCodeRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient", resourceCulture);
            }
        }

        public static string RenameCodeRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }

        public static string RenameCodeRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
    }
}
