namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_ts {
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_Colu" +
                        "mnDefinition2", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_Colu" +
                        "mnDefinition3", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_Colu" +
                        "mnDefinition4", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_" +
                        "ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_" +
                        "ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_" +
                        "ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue {
            get {
                return ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue {
            get {
                return ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocumentGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocument" +
                        "GroupsManagerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeEditorMI2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeE" +
                        "ditorMI2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsMan" +
                        "agerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetworkViewGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetwor" +
                        "kViewGroupsManagerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManag" +
                        "erMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Button", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__NavCodes {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavCodes", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__NavDocuments {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavDocuments", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__Header {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__Header", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Di" +
                        "sableReason", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Tex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Tit" +
                        "le", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__Too" +
                        "lTip_Text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__Too" +
                        "lTip_Title", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__Button__Header {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__Header", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Tex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Tit" +
                        "le", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton__MenuItem4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton__MenuItem5", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Mana" +
                        "gerButton2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Elements__All {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Elements__All", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Elements__None {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Elements__None", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock10 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock10", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock11 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock11", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock5", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock6 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock6", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock7 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock7", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock8 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock8", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock9 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock9", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Manual {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Manual", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport__Users__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Users__Button", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__ToolsSupport2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport2", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m10", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m11", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m12", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m13", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m6", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m8", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabIte" +
                        "m9", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3", resourceCulture);
            }
        }
    }
}
