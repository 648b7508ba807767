namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_ts {

        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_Grid4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_Grid5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_Grid6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_SplitButton8", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate10", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate11", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate12", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate13 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate13", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate14 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate14", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate15 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate15", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate16 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate16", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate17 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate17", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate18 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate18", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate20 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate20", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate21 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate21", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate22 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate22", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate8", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate9", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton10", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton8", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Co" +
                        "ntrolTemplate_SplitButton9", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Documents_AutoCoding__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Documents_AutoCoding__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_AutoCoding__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_AutoCoding__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter__D" +
                        "isableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_ListCoding__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_ListCoding__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateCode__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_SplitCodes__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_SplitCodes__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_WordListView_Export__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_WordListView_Export__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_WordListView_Export__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_WordListView_Export__Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Text" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup" +
                        "_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Text", resourceCulture);
            }
        }
    }
}
