namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class XamlStrings_de {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notes ähnelt.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_StatusBar__Scope {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__Scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notes ähnelt.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_StatusBar__ScopeQuotations {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__ScopeQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitate nach Code ähnelt.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_StatusBar__TermQuotations {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__TermQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code-Familien ähnelt.
        /// </summary>
        public static string QuotationList__GenericListView_DetailsViewColumns__TagList {
            get {
                return ResourceManager.GetString("QuotationList__GenericListView_DetailsViewColumns__TagList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotations ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Compact ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hauptdokument ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keywords ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paragraph ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die P-Start ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die P-End ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time-Start ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time-End ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Columns ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Full ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die View ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotations ähnelt.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotations ähnelt.
        /// </summary>
        public static string QuotationModelList__CheckableListView {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Id ähnelt.
        /// </summary>
        public static string QuotationModelList__CheckableListView_DetailsViewColumns__Id {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string QuotationModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string QuotationModelList__CheckableListView_SingleColumnViewColumn__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_SingleColumnViewColumn__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export as HTML ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export the current quotations list as a Microsoft Excel file ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export the current quotations list as Web Page (HTML) ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Choose export format ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Compact ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Full ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Web-Layout ähnelt.
        /// </summary>
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit ergänzenden Codes ähnelt.
        /// </summary>
        public static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit ergänzten Codes ähnelt.
        /// </summary>
        public static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show in &apos;{0}&apos; - Network-View ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgleich dieser Code-Familie mit einer &apos;Attribute-Definition‘ ... ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open context menu ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Go to Quotations ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation Manager ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotations ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__Quotations__Analyze {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Quotations__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Search &amp; Filter ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Color and show codes ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ein &apos;Layout von Zitaten‘ ...optimiert für die Anzeige und den Export der Zitate 
        ///in einem Hauptdokument, wenn die ... ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ... jetzt zu &apos;Modeler‘ ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Clear ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &apos;Create SmartCodes from Excerpts‘ ...scans all Hermeneutic Units for Excerpts containing a user-specified tex ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &apos;HyperLink‘ ... dient dem Kopieren des Zitats auf die Zwischenablage. 
        ///Anschließend können Sie in der Syntax eines Hyperlinks in Texte Deepinks auf ... ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die List ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Network-View ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Compact ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Assign ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &apos;Word Cloud‘ ...creates a word cloud containing frequently used “words” in caption/location a ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &apos;Word List‘...list of all &apos;words’ in captions together with their frequency and occurrences per Document. ähnelt.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Choose dependency ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array" +
                        "_MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove dependency ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array" +
                        "_MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Edit Code Family ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Family size ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array" +
                        "4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Treat as Variables ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array" +
                        "5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;h1&gt;Bericht&lt;/h1&gt; &lt;p&gt;&lt;span class=&quot;orphan&quot;&gt;&amp;nbsp;&lt;/span&gt; ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Go to primary document ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuI" +
                        "tems_Array_MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export selected quotations list to Microsoft Excel... ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuI" +
                        "tems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Activate Web-Preview ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuI" +
                        "tems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aspose ListBox ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actions ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tools ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Analysis ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Word ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Edit ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyperlinking ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smart Codes ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level functions ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation filter ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reports ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die .k0001.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZIP 8.3 names ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zip archive (legacy) ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Other ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Caption ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keywords ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Comment ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order (inv.) ähnelt.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Compact ähnelt.
        /// </summary>
        public static string RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy {
            get {
                return ResourceManager.GetString("RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unique Code ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unique Code ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Combine the given quotations BUT KEEP the codes of both! This operation is recommended
        ///to combine two codings made by different co ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotationsButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotatio" +
                        "nsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keep the left quotation, remove all its codes and assign to it the codes of the right quotation.
        ///This operation can be used ä.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingBu" +
                        "tton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keep the right quotation, remove all its codes and assign to it the codes of the left quotation.
        ///This operation can be used äh.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingB" +
                        "utton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unique ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unique ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Redundant Codings ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodingsTool_ContextualGroup {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodings" +
                        "Tool_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actions ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Actions {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__A" +
                        "ctions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die View ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__View {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__V" +
                        "iew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Merge ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__" +
                        "Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Combine the given quotations BUT KEEP the codes of both! This operation is recommended
        ///to combine two codings made by different co ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__" +
                        "Button__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Merge quotations (with codes) ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__" +
                        "Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Refresh ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die R ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__T" +
                        "oolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die R ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__T" +
                        "oolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove Code (Left) ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keep the Quotation on the Left Side -␣btheRemove all the codes of the Qu ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate_" +
                        "_Button__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove codes of left quotation ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate_" +
                        "_Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove Code (right) ähnelt.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button", resourceCulture);
            }
        }
    }
}
