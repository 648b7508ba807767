namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColum" +
                        "n", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog_ListView_ListView_View_GridVie" +
                        "w", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog2 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog2", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog3 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog3", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupStartDialog_AtlasDialog {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupStartDialog_AtlasDialog2 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog2", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupStartDialog_AtlasDialog3 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog3", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock10 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock10", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock11 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock11", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock5", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock6", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock7", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock8 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock8", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock9 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock9", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button", resourceCulture);
            }
        }
        
        public static string ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox", resourceCulture);
            }
        }
        
        public static string QueryEditors__MainRibbon__RibbonTabItem__RibbonGroupBox_Tools {
            get {
                return ResourceManager.GetString("QueryEditors__MainRibbon__RibbonTabItem__RibbonGroupBox_Tools", resourceCulture);
            }
        }
        
        public static string QueryEditors__RibbonTabItem__RibbonGroupBox {
            get {
                return ResourceManager.GetString("QueryEditors__RibbonTabItem__RibbonGroupBox", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Border__TextBlock__Run {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Border__TextBlock__Run", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__QueryTerm__Bold__Run {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__" +
                        "QueryTerm__Bold__Run", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__ScopeTerm__Bold__Run {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__" +
                        "ScopeTerm__Bold__Run", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__ScopeTerm__Description_Fallback {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__" +
                        "ScopeTerm__Description_Fallback", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Rib" +
                        "bonGroup", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Rib" +
                        "bonGroup2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Rib" +
                        "bonGroup3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup4 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Rib" +
                        "bonGroup4", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup5 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Rib" +
                        "bonGroup5", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup6 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Rib" +
                        "bonGroup6", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTemplate__DropDownButton {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTe" +
                        "mplate__DropDownButton", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTemplate__DropDownButton5 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTe" +
                        "mplate__DropDownButton5", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__Stat" +
                        "usBarItem", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem__StackPanel {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__Stat" +
                        "usBarItem__StackPanel", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem__StackPanel2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__Stat" +
                        "usBarItem__StackPanel2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__Stat" +
                        "usBarItem2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__Stat" +
                        "usBarItem3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem4 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__Stat" +
                        "usBarItem4", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonContextualTabGroup__QueryTool_QueryTool {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonContextualTabGroup__QueryTool_QueryTool", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__QueryTool__RibbonGroup {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__QueryTool__RibbonGroup", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentArgumentTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentArgumentTemplate__Butt" +
                        "on", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentGroupArgumentTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentGroupArgumentTemplate_" +
                        "_Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem" +
                        "2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__" +
                        "ScreenTip", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__" +
                        "ScreenTip2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__M" +
                        "enuItem", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__M" +
                        "enuItem2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__MenuItem3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__M" +
                        "enuItem3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Complement__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Complement__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Cooccur__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Cooccur__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__DeleteTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__DeleteTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__DownTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__DownTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Encloses__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Encloses__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__FitToContent__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__FitToContent__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Follows__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Follows__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Intersection__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Intersection__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_FullContent {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__Quer" +
                        "yToolOutput_FullContent", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_FullContentIncludeComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__Quer" +
                        "yToolOutput_FullContentIncludeComments", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_List_MI {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__Quer" +
                        "yToolOutput_List_MI", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_ListWithComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__Quer" +
                        "yToolOutput_ListWithComments", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report_MI {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report_MI", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__Header {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button_" +
                        "_Header", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button_" +
                        "_ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button_" +
                        "_ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__OverlappedBy__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__OverlappedBy__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Overlaps__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Overlaps__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Precedes__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Precedes__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Refresh__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Rotate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Rotate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SaveTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SaveTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButto" +
                        "n__MenuItem", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButto" +
                        "n__MenuItem2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__MenuItem3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButto" +
                        "n__MenuItem3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeComplement__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeComplement__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeDeleteTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeDeleteTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeFitToContent__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeFitToContent__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeIntersection__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeIntersection__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_FullContent {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_" +
                        "_QueryToolOutput_FullContent", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_FullContentIncludeComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_" +
                        "_QueryToolOutput_FullContentIncludeComments", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_List {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_" +
                        "_QueryToolOutput_List", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_ListWithComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_" +
                        "_QueryToolOutput_ListWithComments", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_MI {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_" +
                        "MI", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRefresh__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRefresh__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRotate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRotate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeSymmetricalDifference__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeSymmetricalDifference__Butto" +
                        "n", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeTemplate__ToggleButton {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeTemplate__ToggleButton", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeUnion__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeUnion__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SiblingsTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SiblingsTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SwapArgumentsTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SwapArgumentsTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SymmetricalDifference__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SymmetricalDifference__Button", resourceCulture);
            }
        }
    }
}
