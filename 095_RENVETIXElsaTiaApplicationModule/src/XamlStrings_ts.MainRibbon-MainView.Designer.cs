namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_ts {
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerBu" +
                        "tton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerBu" +
                        "tton__MenuItem3", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerBu" +
                        "tton__MenuItem4", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerBu" +
                        "tton__MenuItem5", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerBu" +
                        "tton2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Users__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Users__Button", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport2", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox2", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox22", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox23", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox24 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox24", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox25", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox29", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox6", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox7 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox7", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox9", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem3", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem4", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonContextualTabGroup__Icr_ContextualGroup {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonContextualTabGroup__Icr_ContextualGroup", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr__Report {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__Report", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr__Stats {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__Stats", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr__View {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__View", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__" +
                        "MenuItem", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__" +
                        "MenuItem__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__" +
                        "MenuItem__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__" +
                        "MenuItem2", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__" +
                        "MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__" +
                        "MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTi" +
                        "p_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTi" +
                        "p_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton_" +
                        "_MenuItem__Header", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton_" +
                        "_MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton_" +
                        "_MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton_" +
                        "_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton_" +
                        "_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_" +
                        "Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTi" +
                        "p_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTi" +
                        "p_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBo" +
                        "x", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBo" +
                        "x__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBo" +
                        "x__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTi" +
                        "p__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTi" +
                        "p__ScreenTip_Text", resourceCulture);
            }
        }
    }
}
