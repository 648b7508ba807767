namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem3", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem4", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem5", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem6", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem7 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem7", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem8 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__Spli" +
                        "tButton__MenuItem8", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectNeighborsTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectNeighborsTemp" +
                        "late__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowComments__CheckBox {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowComments__Check" +
                        "Box", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowDocumentPreview__CheckBox {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowDocumentPreview_" +
                        "_CheckBox", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowFrequencies__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowIcons__CheckBox {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowIcons__CheckBox", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowVirtualLinks__CheckBox__Header {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowVirtualLinks__Ch" +
                        "eckBox__Header", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowVirtualLinks__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowVirtualLinks__Ch" +
                        "eckBox__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowVirtualLinks__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ShowVirtualLinks__Ch" +
                        "eckBox__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Snap__ToggleButton {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Snap__ToggleButton", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__Resources__StyleName_Flat {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__Resources__StyleName_Flat", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__Resources__StyleName_Gradient {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__Resources__StyleName_Gradient", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__Resources__StyleName_Shadow {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__Resources__StyleName_Shadow", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__Resources__StyleName_Simple {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__Resources__StyleName_Simple", resourceCulture);
            }
        }
        
        public static string TheNewProjectControl__Grid__TabControl__TabItem_Header__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("TheNewProjectControl__Grid__TabControl__TabItem_Header__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string TheNewProjectControl__Grid__TabControl__TabItem_Header__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("TheNewProjectControl__Grid__TabControl__TabItem_Header__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string TheProjectInfoControl__ScrollViewer__Grid__PasswordPanel__SetPassword {
            get {
                return ResourceManager.GetString("TheProjectInfoControl__ScrollViewer__Grid__PasswordPanel__SetPassword", resourceCulture);
            }
        }
        
        public static string TheProjectInfoControl__ScrollViewer__Grid__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("TheProjectInfoControl__ScrollViewer__Grid__TextBlock_Text__MultiBinding", resourceCulture);
            }
        }
        
        public static string TheTransferBundleChooserControl__StackPanel__ArchiveInfoGroup__TextBlock {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__ArchiveInfoGroup__TextBlock", resourceCulture);
            }
        }
        
        public static string TheTransferBundleChooserControl__StackPanel__LinkedFolderGroup__LinkedFolderTitle {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__LinkedFolderGroup__LinkedFolderTitle", resourceCulture);
            }
        }
        
        public static string TheTransferBundleChooserControl__StackPanel__ProjectNameRenameGroup__ProjectRenameGroup__Image {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__ProjectNameRenameGroup__ProjectRenameGro" +
                        "up__Image", resourceCulture);
            }
        }
        
        public static string TitleControl__UserControl__Grid__TextBlock__Run {
            get {
                return ResourceManager.GetString("TitleControl__UserControl__Grid__TextBlock__Run", resourceCulture);
            }
        }
        
        public static string TitleControl__UserControl__Grid__TextBlock__Run2 {
            get {
                return ResourceManager.GetString("TitleControl__UserControl__Grid__TextBlock__Run2", resourceCulture);
            }
        }
        
        public static string Twitter_MainRibbon__RibbonTabItem__RibbonGroupBox__SplitButton {
            get {
                return ResourceManager.GetString("Twitter_MainRibbon__RibbonTabItem__RibbonGroupBox__SplitButton", resourceCulture);
            }
        }
        
        public static string TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__ActionButton {
            get {
                return ResourceManager.GetString("TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string TwitterImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("TwitterImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Border__TextBlock {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Border__TextBlock", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Grid__DockPanel__SearchInfo {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Grid__DockPanel__SearchInfo", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__ActionButton {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__ActionButton", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__SearchControl {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__SearchControl", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel__IntegerUpDown {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel__" +
                        "IntegerUpDown", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox3 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox3", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox4 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox4", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox5 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox5", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__OriginalTweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__OriginalTweets", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton3 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton3", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton4 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton4", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton5 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton5", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton6 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton6", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__Retweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__Retweets", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CheckBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CheckBox", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromAuthors {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromAuthors", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromHashtags {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromHashtags", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromMentionsCB {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromMentionsCB", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashtagsOnly {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashta" +
                        "gsOnly", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashtagsOnly2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashta" +
                        "gsOnly2", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__EmbeddedDialog__Grid__MainTitle {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__MainTitle", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView {
            get {
                return ResourceManager.GetString("UserList_GenericListView", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_DataTemplate_Triggers_DataTrigger_Setter_Setter_Value_ToolTip6 {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTempl" +
                        "ate_DataTemplate_Triggers_DataTrigger_Setter_Setter_Value_ToolTip6", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string UserList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string UserManager__Manager_RibbonContextualTabGroup__UserManager_ContextualGroup {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonContextualTabGroup__UserManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string UserManager__Manager_RibbonTabs__UserManager {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonTabs__UserManager", resourceCulture);
            }
        }
        
        public static string UserManager__Manager_RibbonTabs__UserManager__New2 {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonTabs__UserManager__New2", resourceCulture);
            }
        }
        
        public static string UserManager__Manager_RibbonTabs__UserManager__Report {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonTabs__UserManager__Report", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_ItemsList_UserList_UserList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_ItemsList_UserList_UserList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string UserModeList_CheckableListView {
            get {
                return ResourceManager.GetString("UserModeList_CheckableListView", resourceCulture);
            }
        }
        
        public static string UserModeList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("UserModeList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string UserModeList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("UserModeList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string VideoDocumentRibbonTabs__RibbonTabsCollection__Document__VideoAnalysis {
            get {
                return ResourceManager.GetString("VideoDocumentRibbonTabs__RibbonTabsCollection__Document__VideoAnalysis", resourceCulture);
            }
        }
        
        public static string WelcomePageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("WelcomePageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string WelcomePageView__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("WelcomePageView__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string WelcomePageView__UserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("WelcomePageView__UserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string WordCloud__PrimaryContentUserControl_RibbonTabs__Filter__Header {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_RibbonTabs__Filter__Header", resourceCulture);
            }
        }
        
        public static string WordCloud__PrimaryContentUserControl_RibbonTabs__WordCloud__Exclude__Header {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_RibbonTabs__WordCloud__Exclude__Header", resourceCulture);
            }
        }
        
        public static string WordCloud__PrimaryContentUserControl_RibbonTabs__WordCloud__MainFilterGroup__Header {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_RibbonTabs__WordCloud__MainFilterGroup__Header", resourceCulture);
            }
        }
        
        public static string WordCloud__PrimaryContentUserControl_RibbonTabs__WordCloud__ShowScope__Header {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_RibbonTabs__WordCloud__ShowScope__Header", resourceCulture);
            }
        }
        
        public static string WordCloud__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__He" +
                        "ader", resourceCulture);
            }
        }
        
        public static string WordCloud__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__He" +
                        "ader2", resourceCulture);
            }
        }
    }
}
