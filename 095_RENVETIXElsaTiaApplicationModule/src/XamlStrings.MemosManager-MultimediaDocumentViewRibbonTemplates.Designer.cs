namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ".resx"-Datei erneut und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class XamlStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl der aktuellen Element, {1} Anzahl der Elemente insgesamt ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplikate entfernen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Label-Inhalt kopieren ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslassungszeichen als Umbruch ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorderansicht des ausgewählten Memos gemäß ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl der aktuellen Element, {1} Anzahl der Elemente insgesamt ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Elemente in aktueller Gruppe ausgewählt ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplikate entfernen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Label-Inhalt kopieren ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslassungszeichen als Umbruch ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportziel ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren Memos ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memos PDF-Export ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memos ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo-Aktionen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktionen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansicht ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filter-Methode (und-Or) ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen ohne Memos ausblenden ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt wird umbrochen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach &amp;amp; Gruppen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tools ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Memos drucken ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF erstellen ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl von Gruppen insgesamt, {1} Anzahl Gruppen (ausgeblendet) ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl der aktuellen Element, {1} Anzahl der Elemente insgesamt ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl ausgewählter Memos ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl von Memos perspective(en) insgesamt ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl Memo(s) im Export ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl von Memos insgesamt ähnelt.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berichte ähnelt.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behalten ähnelt.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreiben ähnelt.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausführen ähnelt.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis ähnelt.
        /// </summary>
        public static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berichte ähnelt.
        /// </summary>
        public static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werden die Projekte nach dem Zusammenführen verworfen? ähnelt.
        /// </summary>
        public static string MergeControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ziel ähnelt.
        /// </summary>
        public static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quelle ähnelt.
        /// </summary>
        public static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekt(e) hinzufügen ähnelt.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jedes Projekt in alle Zielprojekt(e) zusammenführen ähnelt.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle anzeigen ähnelt.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__ShowAll {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ShowAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl ausgewählter Quellprojekte, {1} ausgewählter Zielprojekte ähnelt.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quellendokumente als extern kennzeichnen ähnelt.
        /// </summary>
        public static string MergeProjectControl_UserControl_Grid_CheckBox {
            get {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Derzeit geöffnete Projekt(e) überspringen ähnelt.
        /// </summary>
        public static string MergeProjectControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ACCEPTYES ähnelt.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ACCEPTALL ähnelt.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Ziel hat die gleichnamige verwendete Ankerdefinition, aber mit anderem Inhalt. Soll der Anker des zusammengeführten Projekts geändert werden? ähnelt.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Anker wird ähnelt.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quelle(n) hinzufügen ähnelt.
        /// </summary>
        public static string MergeTransferBundleControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string MergeTransferBundleControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ziel muss ungeöffnet sein ähnelt.
        /// </summary>
        public static string MergeTransferBundleControl__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Anzahl der Daten ähnelt.
        /// </summary>
        public static string MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werden die Repositories nach dem Zusammenführen verworfen? ähnelt.
        /// </summary>
        public static string MergeTransferBundleControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} belegt nicht unterstützte Medien ein ähnelt.
        /// </summary>
        public static string MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableText {
            get {
                return ResourceManager.GetString("MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfassung ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tools ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansicht ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lautstärke einstellen ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisches Scrollen der Markierung ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnappschuss erstellen ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schneller Rücklauf ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellvorlauf ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pause ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiedergabe ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellrücklauf ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellvorlauf ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiedergabe / Pause ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Setter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pause ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorherige Markierung ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Markierung ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stopp ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__Stop {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geschwindigkeit der Wiedergabe ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat von Lesezeichen ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lesezeichen setzen ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitleiste der Wellenform ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitleiste ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zoomlinie der Wellenform ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zoomlinie ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitsprung rückwärts ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitsprung vorwärts ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stopp ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausrichtung der Zeitleiste ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontal ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schaltfläche ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schaltfläche ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style_Style_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style_Style_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Orientierung ähnelt.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transkript ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transkript für aktuelles Mediendokument importieren ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnen ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht verfügbar ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Medienformat unterstützt kein Transkript. oder Dieses Dokument enthält kein Transkript. ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Transkript anzeigen ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronisieren ähnelt.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header", resourceCulture);
            }
        }
    }
}
