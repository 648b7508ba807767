namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_es {
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition5", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition6", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition7 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition7", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition8 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition8", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__term {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__term", resourceCulture);
            }
        }
        
        internal static string LineStyleItem__this_DashType {
            get {
                return ResourceManager.GetString("LineStyleItem__this_DashType", resourceCulture);
            }
        }
        
        internal static string LineStyleItem__this_DashType2 {
            get {
                return ResourceManager.GetString("LineStyleItem__this_DashType2", resourceCulture);
            }
        }
        
        internal static string LineStyleNameConverter__Convert {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert", resourceCulture);
            }
        }
        
        internal static string LineStyleNameConverter__Convert2 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string LineStyleNameConverter__Convert3 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert3", resourceCulture);
            }
        }
        
        internal static string LineTypeItem__SetValues__this_LineType {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType", resourceCulture);
            }
        }
        
        internal static string LineTypeItem__SetValues__this_LineType2 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType2", resourceCulture);
            }
        }
        
        internal static string LineTypeItem__SetValues__this_LineType3 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType3", resourceCulture);
            }
        }
        
        internal static string LinkManager__PopupChangeRelationType__item_Header {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__item_Header", resourceCulture);
            }
        }
        
        internal static string LinkManager__PopupChangeRelationType__menu_Title {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__menu_Title", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__reportTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__reportTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__FlipLinks_Execute {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__FlipLinks_Execute", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__CreateDocumentName {
            get {
                return ResourceManager.GetString("LocationTablePreview__CreateDocumentName", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__SetDocumentNames__left {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__left", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__SetDocumentNames__rigth {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__rigth", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_LocationTableItemViewModel_ {
            get {
                return ResourceManager.GetString("LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_LocationTableItemViewModel_", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDocumentLabel {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDocumentLabel", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute4 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCode_Error__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCode_Error__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCode_Error__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCode_Error__Error_text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCodes_Executed__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCodes_Executed__Execute_successMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCode_Error__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCode_Error__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCode_Error__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCode_Error__Error_text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodebook_Execute__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodebook_Execute__errorText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__errorText", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Error_caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenAutoCoding_Executed__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenAutoCoding_Executed__Inform_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenAutoCoding_Executed__Inform_text {
            get {
                return ResourceManager.GetString("MainRibbon__OpenAutoCoding_Executed__Inform_text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenCodeForestManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeForestManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenDocumentGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenDocumentsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenLinkManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLinkManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenLocationTableManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLocationTableManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenMemoGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemoGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenMemosManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemosManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenNetworkViewsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenObjectExplorerManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenObjectExplorerManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenQuotationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenQuotationManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenRelationTypeEditor_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenRelationTypeEditor_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenTagGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenTagsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click__ok", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__SendSuggestion_Click {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click", resourceCulture);
            }
        }
        
        internal static string MainRibbon__SendSuggestion_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click__ok", resourceCulture);
            }
        }
        
        internal static string MainRibbon__SendSuggestion_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click2", resourceCulture);
            }
        }
    }
}
