namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_pt {
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_Larg" +
                        "eButtonPreference2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_Larg" +
                        "eButtonPreference3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_Larg" +
                        "eButtonPreference4", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_Larg" +
                        "eButtonPreference5", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup4", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup5", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory5", resourceCulture);
            }
        }
        
        internal static string AutoCoding__ExpandTo__Label {
            get {
                return ResourceManager.GetString("AutoCoding__ExpandTo__Label", resourceCulture);
            }
        }
        
        internal static string AutoCoding__SearchContext__Label {
            get {
                return ResourceManager.GetString("AutoCoding__SearchContext__Label", resourceCulture);
            }
        }
        
        internal static string AutoCoding__SearchStrategy__Label {
            get {
                return ResourceManager.GetString("AutoCoding__SearchStrategy__Label", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__Button {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__Button", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__ConfirmMatchCheckBox {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__ConfirmMatchCheckBox", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__DockPanel__GroupBox_Header__TextBlock {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__DockPanel__GroupBox_Header__TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__DockPanel__GroupBox_Header__TextBlock2 {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__DockPanel__GroupBox_Header__TextBlock2", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__DockPanel__MatchHelpPopup__Border__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__DockPanel__MatchHelpPopup__Border__Grid__StackP" +
                        "anel__TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__DockPanel__MatchHelpPopup__Border__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__DockPanel__MatchHelpPopup__Border__Grid__StackP" +
                        "anel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__IgnoreCaseBox {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__IgnoreCaseBox", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("AutoCodingDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_ActionButton3 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_ActionButton3", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock10 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock10", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock11 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock11", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock12 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock12", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock13 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock13", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock14 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock14", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock15 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock15", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock16 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock16", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock17 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock17", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock3 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock3", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock4 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock4", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock5 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock5", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock6 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock6", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock7 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock7", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock8 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_StackPanel_TextBlock8", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock3", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock4 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_Popup_Border_Grid_TextBlock4", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog_NormalDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("AutoCodingDialog_NormalDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__DockPanel__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__DockPanel__Border__Grid__TextBlo" +
                        "ck", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__DockPanel__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__DockPanel__Border__Grid__TextBlo" +
                        "ck2", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__DockPanel__Border__TextBlock {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__DockPanel__Border__TextBlock", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Button {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Button", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Button2 {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Button2", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__Grid__CheckBox {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Label {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Label", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Label3 {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl__FloatingIndependentWindow__Grid__Label3", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl_FloatingIndependentWindow {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl_FloatingIndependentWindow", resourceCulture);
            }
        }
        
        internal static string AutoConfirmCodingControl_FloatingIndependentWindow_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("AutoConfirmCodingControl_FloatingIndependentWindow_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string BackupControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string BackupControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        internal static string BackupControl__UserControl__Grid__BackupNameTB {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__BackupNameTB", resourceCulture);
            }
        }
        
        internal static string BackupControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string BackupControl__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string BackupControl__UserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string BackupControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("BackupControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn", resourceCulture);
            }
        }
        
        internal static string ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn2 {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn2", resourceCulture);
            }
        }
        
        internal static string ChooseCodingControl__UserControl__Grid__StackPanel__Button {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__StackPanel__Button", resourceCulture);
            }
        }
        
        internal static string ChooseCodingControl__UserControl__Grid__StackPanel__Button2 {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__StackPanel__Button2", resourceCulture);
            }
        }
        
        internal static string ChooseCodingControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__EmbeddedDialog__Grid__Description2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__Description2", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__EmbeddedDialog__Grid__ExcelCheckBox__TextBlock2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__ExcelCheckBox__TextBlock2", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__EmbeddedDialog__Grid__ExportButton2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__ExportButton2", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__EmbeddedDialog__Grid__HeaderCheckBox__TextBlock2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__HeaderCheckBox__TextBlock2", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__EmbeddedDialog__Grid__Title2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__Title2", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }

        internal static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem7", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem8", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);
            }
        }
        
        internal static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        internal static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }

        internal static string CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog__NormalDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("CreateListCodesDialog__NormalDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog__NormalDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("CreateListCodesDialog__NormalDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog__NormalDialog__Grid__DockPanel__Title {
            get {
                return ResourceManager.GetString("CreateListCodesDialog__NormalDialog__Grid__DockPanel__Title", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock3", resourceCulture);
            }
        }

        internal static string CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__RadioButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton2", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        internal static string DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton", resourceCulture);
            }
        }
        
        internal static string DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }

        internal static string DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog__TheDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog__TheDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog__TheDialog__Grid__DockPanel__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog__TheDialog__Grid__DockPanel__Grid__StackPanel__Te" +
                        "xtBlock", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor__PrimaryContentUserControl_RibbonContextualTabGroup__DocumentAssociationsEditor_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor__PrimaryContentUserControl_RibbonContextualTabGroup__DocumentAssociationsEditor_ContextualGroup", resourceCulture);
            }
        }

        internal static string DocumentAssociationsEditor__PrimaryContentUserControl_RibbonTabs__DocumentAssociationsEditor__DocumentsGroup {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor__PrimaryContentUserControl_RibbonTabs__DocumentAssociationsEditor__DocumentsGroup", resourceCulture);
            }
        }

        internal static string DocumentAssociationsEditor__PrimaryContentUserControl_RibbonTemplates__UseTableTemplate__Button {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor__PrimaryContentUserControl_RibbonTemplates__UseTableTemplate" +
                        "__Button", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_ListView_ListView_View_GridView", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonT" +
                        "abs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonT" +
                        "abs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonT" +
                        "emplates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonT" +
                        "emplates_ControlTemplate_ToggleButton", resourceCulture);
            }
        }
    }
}
