namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {
        
        public static string ApplicationModules_Managers_ObjectExplorer_ProjectExplorerBrowser__Grid__Comments__FallbackText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ProjectExplorerBrowser__Grid__Comments" +
                        "__FallbackText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ProjectExplorerBrowser__Grid__Comments__FallbackTextForNotCommentablePart {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ProjectExplorerBrowser__Grid__Comments" +
                        "__FallbackTextForNotCommentablePart", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__NewCoding__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__NewCodi" +
                        "ng__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleAllCodesButton__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleAll" +
                        "CodesButton__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleAllCodesButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleAll" +
                        "CodesButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleCodingsButton__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleCod" +
                        "ingsButton__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleCodingsButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_CodingToolControl__Grid__ToggleCod" +
                        "ingsButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_LocationContextTitle__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_LocationContextTitle__DockPanel__" +
                        "TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__MainGrid__Border__Grid__UnlinkButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__MainGrid__Bor" +
                        "der__Grid__UnlinkButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__MainGrid__Suggested__Border_Style__Setter__Value {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__MainGrid__Sug" +
                        "gested__Border_Style__Setter__Value", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__UserControl_ContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__UserControl_C" +
                        "ontextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__UserControl_ContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_MarginCodingControl__UserControl_C" +
                        "ontextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__ItemBorder__Grid__Button__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_ItemBorder__Grid__Button__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__ItemBorder__Grid__CodeButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_ItemBorder__Grid__CodeButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__UserControl_ContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_UserControl_ContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__UserControl_ContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_UserControl_ContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__UserControl_ContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_UserControl_ContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__UserControl_ContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_UserControl_ContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__UserControl_ContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_UserControl_ContextMenu__MenuItem__Header5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem__UserControl_ContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationItemLineControl_LineItem_" +
                        "_UserControl_ContextMenu__MenuItem__Header6", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__Button__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__Button__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__Menu__PART_Options__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__Menu__PART_Options__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__Menu__PART_Options__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__Menu__PART_Options__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__Menu__PART_Options__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__Menu__PART_Options__MenuItem__ToolTip", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__Menu__PART_Options__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__Menu__PART_Options__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__Menu__PART_Options__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__Menu__PART_Options__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__ViewOptions__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__ViewOptions__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__ViewOptions__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__ViewOptions__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__ViewOptions__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__ViewOptions__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__ViewOptions__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__ViewOptions__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__ViewOptions__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__ViewOptions__MenuItem__Header5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid__DockPanel__Grid__ViewOptions__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderControl_Self__Grid_" +
                        "_DockPanel__Grid__ViewOptions__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__ItemBorder__Grid__Button__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__ItemBorder__G" +
                        "rid__Button__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__ItemBorder__Grid__CodeButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__ItemBorder__G" +
                        "rid__CodeButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header6", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_ContextMenu__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderItem__UserControl_Co" +
                        "ntextMenu__MenuItem__Header7", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonContextualTabGroup__QuotationReader_ContextualGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonContextualTabGroup__QuotationReader_ContextualGroup__Heade" +
                        "r", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__Quotations__Export__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__Quotations__Export__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__Quotations__Extra__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__Quotations__Extra__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__Quotations__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__Quotations__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__Quotations__Manage__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__Quotations__Manage__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__Quotations__Selection__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__Quotations__Selection__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__View__Area__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__View__Area__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__View__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__View__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTabs__View__Size__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTabs__View__Size__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__AuxDock__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__AuxDock__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__AuxDock__Button__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__AuxDock__Button__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__Coding__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__Coding__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__Coding__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__Coding__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__Coding__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__Coding__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ItemSizeLarge__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ItemSizeLarge__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ItemSizeLine__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ItemSizeLine__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ItemSizeSmall__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ItemSizeSmall__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__SelectAll__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__SelectAll__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ShowComment__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ShowComment__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ShowInContext__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ShowInContext__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ShowInContext__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ShowInContext__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ShowInContext__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ShowInContext__Button__ToolTip__ScreenTip_Titl" +
                        "e", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__ShowMargin__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__ShowMargin__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__PrimaryContentUserControl_RibbonTemplates__UnselectAll__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_QuotationReader_Views_QuotationReaderPrimaryItem__Primary" +
                        "ContentUserControl_RibbonTemplates__UnselectAll__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_GroupsEmptyState__" +
                        "EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_GroupsEmptyState__" +
                        "EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsEmptyState__E" +
                        "mptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsEmptyState__E" +
                        "mptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsList__Quotati" +
                        "onList_CustomContextMenuItems__Array__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_ItemsList__Quotati" +
                        "onList_CustomContextMenuItems__Array__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Coding__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Co" +
                        "ding__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Coding__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Co" +
                        "ding__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Coding__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Co" +
                        "ding__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__DeleteQuotationsOrCodes__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__De" +
                        "leteQuotationsOrCodes__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__DeleteQuotationsOrCodes__Button__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__De" +
                        "leteQuotationsOrCodes__Button__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__DeleteQuotationsOrCodes__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__De" +
                        "leteQuotationsOrCodes__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__DeleteQuotationsOrCodes__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__De" +
                        "leteQuotationsOrCodes__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__HyperLinkEnd__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__Hy" +
                        "perLinkEnd__DropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__In" +
                        "VivoCoding__Button__Header", resourceCulture);
            }
        }
    }
}
