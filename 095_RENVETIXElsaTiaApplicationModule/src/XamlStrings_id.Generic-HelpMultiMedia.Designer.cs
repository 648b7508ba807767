namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
  
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton6", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton7", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton8", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate10", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate11", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate12", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate13 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate13", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate14 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate14", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate15 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate15", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate16 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate16", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate17 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate17", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate18 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate18", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate20 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate20", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate21 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate21", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate22 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate22", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate6", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate7", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate8", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate9", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton10", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton6", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton7", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton8", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Cont" +
                        "rolTemplate_SplitButton9", resourceCulture);
            }
        }

        public static string GenericMetricTextToolTip {
            get {
                return ResourceManager.GetString("GenericMetricTextToolTip", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__UserControl__Grid__Label {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__UserControl__Grid__Label", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__CreateSnapShot__Button {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__CreateSnapShot__Button", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__GISMapType__Grid__ComboBoxItem {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__GISMapType__Grid__ComboBox" +
                        "Item", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__GISMapType__Grid__Label {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__GISMapType__Grid__Label", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchAddress__Button {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchAddress__Button", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock5", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__UserControl__Border__Grid__TextBlock6", resourceCulture);
            }
        }
        
        public static string HeaderTooltipControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HeaderTooltipControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter__Dis" +
                        "ableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateCode__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagManager_SplitCodes__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_SplitCodes__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_WordListView_Export__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_WordListView_Export__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_Common_WordListView_Export__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_WordListView_Export__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteImport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteImport__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteImport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteImport__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteResetAccount__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteResetAccount__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteResetAccount__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EvernoteImporter_MainRibbon_Import_EvernoteResetAccount__" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Text", resourceCulture);
            }
        }
    }
}
