namespace RENVETIX.ElsaTia.UI.I18N.I18N {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class XamlStrings_de {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_de() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.UI.I18N.I18N.XamlStrings.de", typeof(XamlStrings_de).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ApplicationPreferences__DisplayOptions__CheckBoxPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DisplayOptions__CheckBoxPreference", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DisplayOptions__CheckBoxPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DisplayOptions__CheckBoxPreference2", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog__TheDialog__Grid__DockPanel__StackPanel__OldPasswordPanel__TextBlock {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__TheDialog__Grid__DockPanel__StackPanel__OldPasswordPanel_" +
                        "_TextBlock", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel2 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel2", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel3 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel3", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs__RibbonTabsCollection__Document__Analysis {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Document__Analysis", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs__RibbonTabsCollection__Tools {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs__RibbonTabsCollection__Tools2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button" +
                        "_ToolTip", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button" +
                        "_ToolTip2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button3", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox3", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox4 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox4", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox5 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox5", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox6 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox6", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox7 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox7", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__ChangeLinkType__DropDownButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ChangeLinkType__DropDownButton", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__CodeInVivo__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__CodeInVivo__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__CreateFreeQuotation__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__CreateFreeQuotation__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__DeleteLink__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DeleteLink__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__DeleteQuotation__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DeleteQuotation__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__DensityCategory__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DensityCategory__CheckBox", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping3", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping4 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping4", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping5 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping5", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping6 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping6", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping7 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingM" +
                        "apping7", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__DropDownButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditLinkComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditLinkComment__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditMarginEntityComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditMarginEntityComment__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__EditQuotationComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditQuotationComment__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__FullCategory__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__FullCategory__CheckBox", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__HighlightQuotation__ToggleButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__HighlightQuotation__ToggleButton", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__OverviewCategory__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__OverviewCategory__CheckBox", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__RenumberQuotations__DocumentManager_Renumber_Quotatio" +
                        "ns", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__ReverseLink__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ReverseLink__Button", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__ShowAllAnnotations__ToggleButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowAllAnnotations__ToggleButton", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__ShowMargin__ToggleButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowMargin__ToggleButton", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplatesBase__ShowUserIcons__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowUserIcons__CheckBox", resourceCulture);
            }
        }
        
        public static string EnterPasswordDialog__EmbeddedDialog__Grid__Grid__DockPanel__StackPanel__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("EnterPasswordDialog__EmbeddedDialog__Grid__Grid__DockPanel__StackPanel__StackPanel" +
                        "__TextBlock", resourceCulture);
            }
        }
        
        public static string FloatingAuxiliaryWindow_Window_Window_Style_Style_Setter_Setter_Value_ControlTemplate_Border_EmbeddedDialogAdornerDecorator_Grid_Border_Grid_NavigationButton_NavigationButton_NavigationMenu_ContextMenu2 {
            get {
                return ResourceManager.GetString("FloatingAuxiliaryWindow_Window_Window_Style_Style_Setter_Setter_Value_ControlTempl" +
                        "ate_Border_EmbeddedDialogAdornerDecorator_Grid_Border_Grid_NavigationButton_Nav" +
                        "igationButton_NavigationMenu_ContextMenu2", resourceCulture);
            }
        }
        
        public static string FloatingPrimaryWindow_AtlasWindow_AtlasWindow_WindowCommands_WindowCommands_NavigationButton {
            get {
                return ResourceManager.GetString("FloatingPrimaryWindow_AtlasWindow_AtlasWindow_WindowCommands_WindowCommands_Navig" +
                        "ationButton", resourceCulture);
            }
        }
        
        public static string FloatingPrimaryWindow_AtlasWindow_Grid_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("FloatingPrimaryWindow_AtlasWindow_Grid_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string FloatingPrimaryWindow_AtlasWindow_Grid_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("FloatingPrimaryWindow_AtlasWindow_Grid_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string Generic__DocumentMarginContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__DocumentMarginContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__DocumentMarginContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__DocumentMarginContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string Generic__DocumentMarginContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__DocumentMarginContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string Generic__DocumentMarginContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__DocumentMarginContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string Generic__DocumentMarginContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__DocumentMarginContextMenu__MenuItem__Header5", resourceCulture);
            }
        }
        
        public static string Generic__DocumentMarginContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("Generic__DocumentMarginContextMenu__MenuItem__Header6", resourceCulture);
            }
        }
        
        public static string Generic__MarginPreviewPopupStyle__Style_Resources__DataTemplate__Grid__Border__Button__TextBlock__Text {
            get {
                return ResourceManager.GetString("Generic__MarginPreviewPopupStyle__Style_Resources__DataTemplate__Grid__Border__But" +
                        "ton__TextBlock__Text", resourceCulture);
            }
        }
        
        public static string Generic__MarginPreviewPopupStyle__Style_Resources__DataTemplate__Grid__Border__QuotationPreviewer__NoContentMessage {
            get {
                return ResourceManager.GetString("Generic__MarginPreviewPopupStyle__Style_Resources__DataTemplate__Grid__Border__Quo" +
                        "tationPreviewer__NoContentMessage", resourceCulture);
            }
        }
        
        public static string Generic__RadioGroupStyle__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__RadioGroupStyle__Setter__Value", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__PART_Popup__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__PART" +
                        "_Popup__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Text" +
                        "Block", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__WriteProtectOverlay__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Writ" +
                        "eProtectOverlay__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate__Grid__ImageButton {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate_" +
                        "_Grid__ImageButton", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate__Grid__ImageButton2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate_" +
                        "_Grid__ImageButton2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Value__Style__Setter {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Value__Style__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter__Value", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Value__Style__Setter2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Value__Style__Setter3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_ContentStringFormat_DockPanel_NavigationButton_NavigationButton_ToolTip2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_ContentStringFormat_DockPanel_NavigationButton_Navigati" +
                        "onButton_ToolTip2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_ContextMenu {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_ContextMenu", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_ContextMenu2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_ContextMenu2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_ContextMenu3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_ContextMenu3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_ContextMenu4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_ContextMenu4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_ContextMenu5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_ContextMenu5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem10", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem11", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem12", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem13 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem13", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem14 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem14", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem15 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem15", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem6", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem7", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem8", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu_MenuItem9", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu10", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_DockPanel_NavigationButton_NavigationButton_Navig" +
                        "ationMenu_ContextMenu9", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu10", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu11", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu12", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu13 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu13", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu14 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu14", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu15 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu15", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu16 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu16", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu17 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu17", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu18 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu18", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu19 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu19", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu20 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu20", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu21 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu21", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu22 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu22", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu23 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu23", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu24 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu24", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu25 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu25", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu26 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu26", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu27 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu27", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu28 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu28", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu29 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu29", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu30 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu30", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu31 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu31", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu32 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu32", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu33 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu33", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu34 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu34", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_TitledContextMenu5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_TitledContextMenu5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_StringFormat_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem_MenuItem_Header_TextBlock_TextBlock_Text3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_StringFormat_DockPanel_NavigationButton_NavigationButton" +
                        "_NavigationMenu_ContextMenu_MenuItem_MenuItem_Header_TextBlock_TextBlock_Text3" +
                        "", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_StringFormat_DockPanel_NavigationButton_NavigationButton_NavigationMenu_ContextMenu_MenuItem_MenuItem_Header_TextBlock_TextBlock_Text4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_StringFormat_DockPanel_NavigationButton_NavigationButton" +
                        "_NavigationMenu_ContextMenu_MenuItem_MenuItem_Header_TextBlock_TextBlock_Text4" +
                        "", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeftBtn__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeft" +
                        "Btn__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_PrintBtn {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_Print" +
                        "Btn", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_PrintBtn__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_Print" +
                        "Btn__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Title" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_T" +
                        "itle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Titl" +
                        "e", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Titl" +
                        "e", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlink_HyperlinkBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlin" +
                        "k_HyperlinkBtn_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlink_HyperlinkBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlin" +
                        "k_HyperlinkBtn_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_ImageBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_I" +
                        "mageBtn_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_ImageBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_I" +
                        "mageBtn_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenterBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenterB" +
                        "tn_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenterBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenterB" +
                        "tn_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeftBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeftBtn" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightB" +
                        "tn_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightB" +
                        "tn_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBt" +
                        "n_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Dis" +
                        "ableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_D" +
                        "isableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_T" +
                        "itle", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Dis" +
                        "ableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_EditComment_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_EditComment_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ListCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ListCoding_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowCodes_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowCodes_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowMargin_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMargin_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowMargin_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMargin_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemos_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemos_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNone_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNone_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Title", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTempla" +
                        "te__StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button", resourceCulture);
            }
        }
        
        public static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button2 {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button2", resourceCulture);
            }
        }
        
        public static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button3 {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button3", resourceCulture);
            }
        }
        
        public static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button4 {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button4", resourceCulture);
            }
        }
        
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectLi" +
                        "stItemTemplate__StackPanel__Grid__NoChromeButton__Image", resourceCulture);
            }
        }
        
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image2 {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectLi" +
                        "stItemTemplate__StackPanel__Grid__NoChromeButton__Image2", resourceCulture);
            }
        }
        
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectLi" +
                        "stItemTemplate__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_Grid2 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_" +
                        "Grid_Grid_Grid2", resourceCulture);
            }
        }
        
        public static string PreferencesControl__UserControl__UserControl_Resources__DataTemplate__StackPanel__IntegerUpDown {
            get {
                return ResourceManager.GetString("PreferencesControl__UserControl__UserControl_Resources__DataTemplate__StackPanel__" +
                        "IntegerUpDown", resourceCulture);
            }
        }
        
        public static string StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplate__StackPanel__Grid__ItemPinButton__NoChromeButton__Image {
            get {
                return ResourceManager.GetString("StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplat" +
                        "e__StackPanel__Grid__ItemPinButton__NoChromeButton__Image", resourceCulture);
            }
        }
        
        public static string StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplate__StackPanel__Grid__ItemPinButton__NoChromeButton__Image2 {
            get {
                return ResourceManager.GetString("StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplat" +
                        "e__StackPanel__Grid__ItemPinButton__NoChromeButton__Image2", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Copy__CopyBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Copy__CopyBtn", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Cut__CutBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Cut__CutBtn", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_FontGroup__RibbonGroupBox__RibbonToolBar__FontColorBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_FontGroup__RibbonGroupBox__RibbonToolBar__FontColorBtn" +
                        "", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_InsertHyperlink__HyperlinkBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertHyperlink__HyperlinkBtn", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_InsertTimestamp__TimeStampBtn__Header {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertTimestamp__TimeStampBtn__Header", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Title" +
                        "", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Paste__PasteBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Paste__PasteBtn", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Print__PrintBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Print__PrintBtn", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Redo__Button {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Redo__Button", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Save__SaveBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Save__SaveBtn", resourceCulture);
            }
        }
        
        public static string TextEditorBase__TextEditor_Undo__Button {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Undo__Button", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_HyperlinkControl__Grid__DockPanel__Button__Content {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_HyperlinkControl__Grid__DockPanel__Button__Content", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_HyperlinkControl__Grid__DockPanel__OkButton__Content {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_HyperlinkControl__Grid__DockPanel__OkButton__Content", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_HyperlinkControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_HyperlinkControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__DockPanel__Button__Content {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__DockPanel__Button__Cont" +
                        "ent", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__DockPanel__OkButton__Content {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__DockPanel__OkButton__Co" +
                        "ntent", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("UI_Controls_TextEditor_ResizeImageControl_TheDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        public static string UI_Controls_WordCloud_Control_CloudViewControlToolTip__Border__Grid__ToolTipDetails__ListBox_ItemTemplate__DataTemplate__Grid__TextBlock {
            get {
                return ResourceManager.GetString("UI_Controls_WordCloud_Control_CloudViewControlToolTip__Border__Grid__ToolTipDetail" +
                        "s__ListBox_ItemTemplate__DataTemplate__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string UI_Documents_BusinessLogic_DocumentRibbonTemplates__Coding__Button__Header {
            get {
                return ResourceManager.GetString("UI_Documents_BusinessLogic_DocumentRibbonTemplates__Coding__Button__Header", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Resources__ListStyleStyle__Setter_Value__DataTemplate__Border__Grid__NoneItem__Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Res" +
                        "ources__ListStyleStyle__Setter_Value__DataTemplate__Border__Grid__NoneItem__Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__Header2 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__Header2", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__RibbonGroup__Header {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__RibbonGroup__Header", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__RibbonGroup__Header2 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__RibbonGroup__Header2", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__RibbonGroup__Header3 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__RibbonGroup__Header3", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__RibbonGroup__Header4 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__RibbonGroup__Header4", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__RibbonGroup__Header5 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__RibbonGroup__Header5", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTabs__RibbonGroup__Header6 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTabs__RibbonGroup__Header6", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__Header {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__Header", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__" +
                        "ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__" +
                        "ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__S" +
                        "creenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__S" +
                        "creenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__Scree" +
                        "nTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__Scree" +
                        "nTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__Scr" +
                        "eenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__Scr" +
                        "eenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_InsertImage__ImageBtn__Header {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_InsertImage__ImageBtn__Header", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_InsertImage__ImageBtn__MenuItem__Header {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_InsertImage__ImageBtn__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_InsertImage__ImageBtn__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_InsertImage__ImageBtn__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__Tool" +
                        "Tip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__Tool" +
                        "Tip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip" +
                        "__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip" +
                        "__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolT" +
                        "ip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolT" +
                        "ip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_RibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("UI_Framework_TextEditing_TextMediumEditor_TheControl__PrimaryContentUserControl_Rib" +
                        "bonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_ContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_ContextMen" +
                        "u__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_ContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_ContextMen" +
                        "u__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_View__GridViewColumn__Header {
            get {
                return ResourceManager.GetString("UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_View__Grid" +
                        "ViewColumn__Header", resourceCulture);
            }
        }
        
        public static string UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_View__GridViewColumn__Header2 {
            get {
                return ResourceManager.GetString("UI_TranscriptNavigation_Views_TimestampList__Grid__ListControl__ListView_View__Grid" +
                        "ViewColumn__Header2", resourceCulture);
            }
        }
        
        public static string WorkEmbeddedDialog_EmbeddedDialog_Grid_Border_Button {
            get {
                return ResourceManager.GetString("WorkEmbeddedDialog_EmbeddedDialog_Grid_Border_Button", resourceCulture);
            }
        }
        
        public static string WorkNormalDialog_NormalDialog_Grid_Border_Button {
            get {
                return ResourceManager.GetString("WorkNormalDialog_NormalDialog_Grid_Border_Button", resourceCulture);
            }
        }
    }
}
