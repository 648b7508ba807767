namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_es {
        
        internal static string ProjectInfo__BooleanToStringConverter__Hidden__YES {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__YES", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock3", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid10 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid10", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid11 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid11", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid12 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid12", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid13 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid13", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid14 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid14", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog_ListView_ListView_View_GridView", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog2 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog2", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog3 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog3", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupStartDialog_AtlasDialog {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupStartDialog_AtlasDialog2 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog2", resourceCulture);
            }
        }
        
        internal static string ProjectLibraryCleanupStartDialog_AtlasDialog3 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog3", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock10 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock10", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock11 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock11", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock4", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock5", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock6", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock7", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock8 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock8", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock9 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock9", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button", resourceCulture);
            }
        }
        
        internal static string ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox", resourceCulture);
            }
        }
        
        internal static string QuotationList__GenericListView_DetailsViewColumns__TagList {
            get {
                return ResourceManager.GetString("QuotationList__GenericListView_DetailsViewColumns__TagList", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string QuotationModelList__CheckableListView {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView", resourceCulture);
            }
        }
        
        internal static string QuotationModelList__CheckableListView_DetailsViewColumns__Id {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Id", resourceCulture);
            }
        }
        
        internal static string QuotationModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        internal static string QuotationModelList__CheckableListView_SingleColumnViewColumn__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_SingleColumnViewColumn__Name", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ViewStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ViewStyleButton__ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__Header", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTabs__Quotations__Analyze {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Quotations__Analyze", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__ListCoding__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ListCoding__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__NewCoding__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__NewCoding__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__NewCodingWithDialog__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__NewCodingWithDialog__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__OpenCoding__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenCoding__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem3", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16", resourceCulture);
            }
        }
    }
}
