namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_de {

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm10 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm10 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm11 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm11 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm12 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm12 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm2 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm2 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm3 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm3 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm4 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm4 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm5 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm5 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm6 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm6 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm7 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm7 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm8 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm8 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ExportFilterDescription__SetFilterTerm__this_FilterTerm9 gleicht.
        /// </summary>
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm9 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm9", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg gleicht.
        /// </summary>
        internal static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2 gleicht.
        /// </summary>
        internal static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FloatingWindowRibbon__QuickRedo_Executed gleicht.
        /// </summary>
        internal static string FloatingWindowRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FloatingWindowRibbon__QuickUndo_Executed gleicht.
        /// </summary>
        internal static string FloatingWindowRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_c" +
                        "aption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHelper__AddTagsToGroups__groupName gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHelper__AddTagsToGroups__groupName {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToGroups__groupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHelper__CreateCodings__Execute_caption gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHelper__CreateCodings__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savingChangesText gleicht.
        /// </summary>
        internal static string FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_s" +
                        "avingChangesText", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__BackButtonTitle gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__BackButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__BackButtonTitle2 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__BackButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__BackButtonTitle3 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__BackButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__CancelButtonTitle gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__CancelButtonTitle2 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__CancelButtonTitle3 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__Title gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__Title {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__Title2 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__Title2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FocusGroupdataAutoCodingViewModel__Title3 gleicht.
        /// </summary>
        internal static string FocusGroupdataAutoCodingViewModel__Title3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title3", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FormalPropertyConverter__Convert gleicht.
        /// </summary>
        internal static string FormalPropertyConverter__Convert {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FormalPropertyConverter__Convert2 gleicht.
        /// </summary>
        internal static string FormalPropertyConverter__Convert2 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die FormalPropertyConverter__Convert3 gleicht.
        /// </summary>
        internal static string FormalPropertyConverter__Convert3 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert3", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading gleicht.
        /// </summary>
        internal static string GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalDocumentMultipleItemsCriterion__this_UnionHeading gleicht.
        /// </summary>
        internal static string GlobalDocumentMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalDocumentSingleItemCriterion__this_Heading gleicht.
        /// </summary>
        internal static string GlobalDocumentSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalDocumentSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalMemoMultipleItemsCriterion__this_IntersectionHeading gleicht.
        /// </summary>
        internal static string GlobalMemoMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalMemoMultipleItemsCriterion__this_UnionHeading gleicht.
        /// </summary>
        internal static string GlobalMemoMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalMemoSingleItemCriterion__this_Heading gleicht.
        /// </summary>
        internal static string GlobalMemoSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalMemoSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading gleicht.
        /// </summary>
        internal static string GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalQuotationMultipleItemsCriterion__this_UnionHeading gleicht.
        /// </summary>
        internal static string GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GlobalQuotationSingleItemCriterion__this_Heading gleicht.
        /// </summary>
        internal static string GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupedHitTypeConverter__TranslateMapping gleicht.
        /// </summary>
        internal static string GroupedHitTypeConverter__TranslateMapping {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupedHitTypeConverter__TranslateMapping2 gleicht.
        /// </summary>
        internal static string GroupedHitTypeConverter__TranslateMapping2 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupedHitTypeConverter__TranslateMapping3 gleicht.
        /// </summary>
        internal static string GroupedHitTypeConverter__TranslateMapping3 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupedHitTypeConverter__TranslateMapping4 gleicht.
        /// </summary>
        internal static string GroupedHitTypeConverter__TranslateMapping4 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping4", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupExcelReport__Export__this_CurrentWorkSheet gleicht.
        /// </summary>
        internal static string GroupExcelReport__Export__this_CurrentWorkSheet {
            get {
                return ResourceManager.GetString("GroupExcelReport__Export__this_CurrentWorkSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupExcelReport__Export__this_ErrorTerm gleicht.
        /// </summary>
        internal static string GroupExcelReport__Export__this_ErrorTerm {
            get {
                return ResourceManager.GetString("GroupExcelReport__Export__this_ErrorTerm", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert10 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert10 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert2 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert2 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert3 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert3 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert4 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert4 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert5 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert5 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert6 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert6 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert7 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert7 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert8 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert8 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupingOptionConverter__Convert9 gleicht.
        /// </summary>
        internal static string GroupingOptionConverter__Convert9 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert9", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__ExcelExport__Execute_savingChangesText gleicht.
        /// </summary>
        internal static string GroupManager__ExcelExport__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__ExcelExport__Execute_undoTitle gleicht.
        /// </summary>
        internal static string GroupManager__ExcelExport__Execute_undoTitle {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition gleicht.
        /// </summary>
        internal static string GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition gleicht.
        /// </summary>
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2 gleicht.
        /// </summary>
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3 gleicht.
        /// </summary>
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4 gleicht.
        /// </summary>
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__InformationCommand_Execute gleicht.
        /// </summary>
        internal static string GroupManager__InformationCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__InformationCommand_Execute2 gleicht.
        /// </summary>
        internal static string GroupManager__InformationCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__ReportNotDeletedGroups__title gleicht.
        /// </summary>
        internal static string GroupManager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__ReportNotDeletedGroups__title2 gleicht.
        /// </summary>
        internal static string GroupManager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__UseAsGlobalFilterCommand_Execute gleicht.
        /// </summary>
        internal static string GroupManager__UseAsGlobalFilterCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die GroupManager__UseAsGlobalFilterCommand_Execute2 gleicht.
        /// </summary>
        internal static string GroupManager__UseAsGlobalFilterCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute2", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__AddDocuments gleicht.
        /// </summary>
        internal static string Helper__AddDocuments {
            get {
                return ResourceManager.GetString("Helper__AddDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__AddDocuments2 gleicht.
        /// </summary>
        internal static string Helper__AddDocuments2 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__AddDocuments3 gleicht.
        /// </summary>
        internal static string Helper__AddDocuments3 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__AddDocuments4 gleicht.
        /// </summary>
        internal static string Helper__AddDocuments4 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__AddFolder__parameters__DialogTitle gleicht.
        /// </summary>
        internal static string Helper__AddFolder__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("Helper__AddFolder__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__CreateFilterTerm__nameForAll gleicht.
        /// </summary>
        internal static string Helper__CreateFilterTerm__nameForAll {
            get {
                return ResourceManager.GetString("Helper__CreateFilterTerm__nameForAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__GetAddFilesDialogTitle gleicht.
        /// </summary>
        internal static string Helper__GetAddFilesDialogTitle {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__GetAddFilesDialogTitle2 gleicht.
        /// </summary>
        internal static string Helper__GetAddFilesDialogTitle2 {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__GetFilter gleicht.
        /// </summary>
        internal static string Helper__GetFilter {
            get {
                return ResourceManager.GetString("Helper__GetFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__GetFilter__nameForCommonEntry gleicht.
        /// </summary>
        internal static string Helper__GetFilter__nameForCommonEntry {
            get {
                return ResourceManager.GetString("Helper__GetFilter__nameForCommonEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__GetFilter2 gleicht.
        /// </summary>
        internal static string Helper__GetFilter2 {
            get {
                return ResourceManager.GetString("Helper__GetFilter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__ReportResults gleicht.
        /// </summary>
        internal static string Helper__ReportResults {
            get {
                return ResourceManager.GetString("Helper__ReportResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__ReportResults2 gleicht.
        /// </summary>
        internal static string Helper__ReportResults2 {
            get {
                return ResourceManager.GetString("Helper__ReportResults2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Helper__ReportResults3 gleicht.
        /// </summary>
        internal static string Helper__ReportResults3 {
            get {
                return ResourceManager.GetString("Helper__ReportResults3", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Hit__GetEntityName__sourceTerm gleicht.
        /// </summary>
        internal static string Hit__GetEntityName__sourceTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__sourceTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Hit__GetEntityName__targetTerm gleicht.
        /// </summary>
        internal static string Hit__GetEntityName__targetTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__targetTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Hit__GetEntityName__this_EntityName4 gleicht.
        /// </summary>
        internal static string Hit__GetEntityName__this_EntityName4 {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__this_EntityName4", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitlistControl__ContentTermProperty gleicht.
        /// </summary>
        internal static string HitlistControl__ContentTermProperty {
            get {
                return ResourceManager.GetString("HitlistControl__ContentTermProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitlistControl__TextSearch_Execute gleicht.
        /// </summary>
        internal static string HitlistControl__TextSearch_Execute {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitlistControl__TextSearch_Execute2 gleicht.
        /// </summary>
        internal static string HitlistControl__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitlistControl__this_ContentTerm gleicht.
        /// </summary>
        internal static string HitlistControl__this_ContentTerm {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitlistControl__this_ContentTerm2 gleicht.
        /// </summary>
        internal static string HitlistControl__this_ContentTerm2 {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm2", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type10 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type10 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type11 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type11 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type12 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type12 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type13 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type13 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type14 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type14 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type2 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type2 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type3 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type3 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type4 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type4 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type5 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type5 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type6 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type6 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type7 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type7 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type8 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type8 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die HitTypeConverter__Convert__type9 gleicht.
        /// </summary>
        internal static string HitTypeConverter__Convert__type9 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type9", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportCodesDialog__Select_ExportFile__filter gleicht.
        /// </summary>
        internal static string ImportCodesDialog__Select_ExportFile__filter {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Select_ExportFile__filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportCodesDialog__Select_ExportFile__parameters__DialogTitle gleicht.
        /// </summary>
        internal static string ImportCodesDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ButtonImport_Click gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ButtonImport_Click2 gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ButtonImport_Click3 gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Te" +
                        "xt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2 gleicht.
        /// </summary>
        internal static string ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Te" +
                        "xt2", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportTransferBundleDialog__ButtonImport_Click gleicht.
        /// </summary>
        internal static string ImportTransferBundleDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportTransferBundleDialog__ButtonImport_Click2 gleicht.
        /// </summary>
        internal static string ImportTransferBundleDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportTransferBundleDialog__ButtonImport_Click3 gleicht.
        /// </summary>
        internal static string ImportTransferBundleDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportTransferBundleDialog__CreateArchiveName__defaultName gleicht.
        /// </summary>
        internal static string ImportTransferBundleDialog__CreateArchiveName__defaultName {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__CreateArchiveName__defaultName", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ImportViewModel__StartImportCommandExecute__Execute_caption gleicht.
        /// </summary>
        internal static string ImportViewModel__StartImportCommandExecute__Execute_caption {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Execute_caption", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LayoutDirectionConverter__Convert__directionTerm gleicht.
        /// </summary>
        internal static string LayoutDirectionConverter__Convert__directionTerm {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LayoutDirectionConverter__Convert__directionTerm2 gleicht.
        /// </summary>
        internal static string LayoutDirectionConverter__Convert__directionTerm2 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LayoutDirectionConverter__Convert__directionTerm3 gleicht.
        /// </summary>
        internal static string LayoutDirectionConverter__Convert__directionTerm3 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LayoutDirectionConverter__Convert__directionTerm4 gleicht.
        /// </summary>
        internal static string LayoutDirectionConverter__Convert__directionTerm4 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm4", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryCleanupHelper__CleanupLibrary gleicht.
        /// </summary>
        internal static string LibraryCleanupHelper__CleanupLibrary {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__CleanupLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryCleanupHelper__CleanupLibrary__session_Closed gleicht.
        /// </summary>
        internal static string LibraryCleanupHelper__CleanupLibrary__session_Closed {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__CleanupLibrary__session_Closed", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2 gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__CreateNewLibraryProgressText gleicht.
        /// </summary>
        internal static string LibraryLocationControl__CreateNewLibraryProgressText {
            get {
                return ResourceManager.GetString("LibraryLocationControl__CreateNewLibraryProgressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__CreateNewLibraryProgressText2 gleicht.
        /// </summary>
        internal static string LibraryLocationControl__CreateNewLibraryProgressText2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__CreateNewLibraryProgressText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ExecuteAction gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ExecuteAction__term gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ExecuteAction__term2 gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ExecuteAction__term3 gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term3 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__ExecuteAction2 gleicht.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__SetProperties__this_LibraryLocation gleicht.
        /// </summary>
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationControl__SetProperties__this_LibraryLocation2 gleicht.
        /// </summary>
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation2", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__CloudTypeTerm__displayTerm gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__CloudTypeTerm__displayTerm2 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__CloudTypeTerm__displayTerm3 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__CloudTypeTerm__displayTerm4 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__CloudTypeTerm__displayTerm5 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__CloudTypeTerm__displayTerm6 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm6", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__ErrorDefinition__definition gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__ErrorDefinition__definition2 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__ErrorDefinition__definition3 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die LibraryLocationValidator__ErrorDefinition__definition4 gleicht.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition4", resourceCulture);
            }
        }
    }
}
