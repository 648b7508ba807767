namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    internal partial class UiStrings_zh
    {
        internal static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        internal static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption2
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        internal static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__success
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        internal static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__success2
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        internal static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        internal static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText2
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        internal static string MemosBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        internal static string MemosManager__get_NotDeletedGroupReason
        {
            get
            {
                return ResourceManager.GetString("MemosManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }

        internal static string MemosManager__get_NotDeletedGroupsReason
        {
            get
            {
                return ResourceManager.GetString("MemosManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }

        internal static string MemosManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___
        {
            get
            {
                return ResourceManager.GetString("MemosManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList3
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList4
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList5
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList6
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateGroupingList7
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateHitListTitle
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateHitListTitle2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateHitListTitle3
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__ExcelExport_Execute__result
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__get_SingleGroupFilterHeading
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportDefinitions
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetExcelExportMetaData__meta_Title
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }

        internal static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle
        {
            get
            {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu__item_Header
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu__item_Header2
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu__menu_Title
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu11
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu11", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu12
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu12", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu13
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu13", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu14
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu14", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu2
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu2", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu4
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu4", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu5
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu5", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu6
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu6", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu7
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu7", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateContextMenu8
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu8", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateExpandMenu
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateExpandMenu", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateMultiSelectionContextMenu
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateMultiSelectionContextMenu__item_Header
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }

        internal static string MemoViewModel__CreateMultiSelectionContextMenu2
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }

        internal static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        internal static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption2
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        internal static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__success
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        internal static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__success2
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        internal static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        internal static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText2
        {
            get
            {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables3
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables3", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables4
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables4", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables5
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables5", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables6
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables6", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateHeader
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateHeader2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateHeader3
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader3", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateHeader4
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader4", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateLinksTables
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateLinksTables2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateLinksTables3
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables3", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateLinksTables4
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables4", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateLinksTables5
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables5", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateLinksTables6
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables6", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables3
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables3", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables4
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables4", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables5
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables5", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables6
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables6", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables7
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables7", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateNetworkViewTables8
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables8", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables3
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables3", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables4
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables4", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables5
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables5", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables6
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables6", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateQuotationTables7
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables7", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateTable
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateTable2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable2", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__CreateTable3
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable3", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport10
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport10", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport11
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport11", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport12
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport12", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport13
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport13", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport14
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport14", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport15
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport15", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport16
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport16", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport17
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport17", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport18
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport18", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport19
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport19", resourceCulture);
            }
        }

        internal static string MergeConflictHTMLGenerator__GreateReport2
        {
            get
            {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport2", resourceCulture);
            }
        }
    }
}
