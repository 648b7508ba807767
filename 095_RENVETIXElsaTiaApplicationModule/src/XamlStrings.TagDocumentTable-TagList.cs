/*
 * Supplies localized UI text as static read-only string properties, each answering with one lookup
 * in the class's shared ResourceManager. Every getter passes a constant key equal to its own
 * property name, along with resourceCulture, so the result comes from the resource set for that
 * culture or from its fallback chain. Nothing is computed or cached in these members, and none
 * depends on another, so they can be read in any order. A key missing from every set on the
 * fallback path yields null rather than an exception. The class is partial, so these properties
 * join the members that declare ResourceManager and resourceCulture.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings {
        
        /// <summary>
        /// Returns the AutoSizeColumns check box text. The key is this property's full name, so
        /// renaming the resource entry without also changing the literal below makes the getter
        /// return null.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox {
            get {
                // The + joins the two literals into one key; where the split falls has no meaning,
                // and editing either half changes which entry is looked up.
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckB" +
                        "ox", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header text for the Binarize check box. resourceCulture is read again on every access,
        /// so a culture change takes effect on the next read without any reset here.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__Head" +
                        "er", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable-reason screen tip for Binarize. If the active resources lack this key, the
        /// caller receives null, not an exception, and must be ready for that.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolT" +
                        "ip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body for Binarize. The lookup tries the specific culture first, then its
        /// neutral parent, then the default resources, and returns null only if all three lack the
        /// key.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolT" +
                        "ip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title for Binarize. The title, text and disable-reason keys are looked up
        /// independently, so one can be translated while a sibling still falls back to the default
        /// text.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolT" +
                        "ip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CodeAsColumns toggle button label. Lookups are case-sensitive unless the
        /// ResourceManager's IgnoreCase is set, so the resource entry must match this key character
        /// for character, including the singular "Code".
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns__ToggleButt" +
                        "on", resourceCulture);
            }
        }
        
        /// <summary>
        /// CodesAsRows toggle button label. It is fetched on its own, so it can resolve from a
        /// different culture level than the CodeAsColumns label when only one of them is
        /// translated.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__ToggleButton" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label for the ColumnRelativeFrequencies check box. It is the first of a set of four keys
        /// sharing this prefix and differing only in their suffix.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// First screen tip for ColumnRelativeFrequencies. Note the single underscore before
        /// ToolTip in this key, which the resource entry has to reproduce exactly.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable-reason text for the ColumnRelativeFrequencies screen tip, looked up under its
        /// own key, independently of the two plain screen tip entries.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second screen tip for ColumnRelativeFrequencies. The trailing 2 is part of the key, so
        /// this resolves to an entry separate from the one above.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColumnSize spinner label. The key fits in a single literal, but it still equals the
        /// property name, just as the split keys do once joined.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColumnTotals check box label, returned straight from the resource lookup with no
        /// formatting or trimming.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the CompressTable button. Header, tooltip text and tooltip title are three
        /// separate keys.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__H" +
                        "eader", resourceCulture);
            }
        }
        
        /// <summary>
        /// CompressTable tooltip text. This key uses a single underscore between ScreenTip and
        /// Text, like the Binarize keys.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__T" +
                        "oolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// CompressTable tooltip title. It is resolved separately from the text above, so a missing
        /// title does not affect the text.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__T" +
                        "oolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CountQuotations toggle button label, fetched on every read rather than stored.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleB" +
                        "utton", resourceCulture);
            }
        }
        
        /// <summary>
        /// CountWords toggle button label. It has no tooltip keys of its own in this class.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Export button label. A culture with no entry for this key falls back to its neutral
        /// culture and then to the default resources.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the ExtendedHeaders check box. The tooltip keys that follow use a different
        /// separator pattern from this header key.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBo" +
                        "x__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExtendedHeaders tooltip text. Here ScreenTip and Text are joined by a double underscore,
        /// unlike the Binarize and CompressTable keys, and the resource entry must use this same
        /// form.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBo" +
                        "x_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExtendedHeaders tooltip title, using the same double-underscore separator as the text
        /// entry above.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBo" +
                        "x_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// FreezeRowHeaders check box label. The key is split just before its last two letters, and
        /// the joined form is what gets looked up.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBo" +
                        "x", resourceCulture);
            }
        }
        
        /// <summary>
        /// Normalize check box label. The getter returns whatever string the resources hold, so an
        /// entry can be present but empty and this member will return that empty string.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// First Normalize screen tip. It shares its structure with the ColumnRelativeFrequencies
        /// and RowRelativeFrequencies tip keys.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolT" +
                        "ip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable-reason text for the Normalize screen tip, kept under its own key.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolT" +
                        "ip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second Normalize screen tip. The trailing 2 selects a separate resource entry, not a
        /// second part of the one above.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolT" +
                        "ip__ScreenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Refresh button label; a single-literal key identical to the property name.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// RotateColumnHeaders check box label.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// RowRelativeFrequencies check box label. This key is split right after the double
        /// underscore.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__" +
                        "CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// First RowRelativeFrequencies screen tip.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__" +
                        "CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable-reason text for the RowRelativeFrequencies screen tip.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__" +
                        "CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second RowRelativeFrequencies screen tip; distinct from the first only through its
        /// trailing 2.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__" +
                        "CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// RowTotals check box label, the row counterpart of the ColumnTotals entry.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowSelectionLists toggle button label.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__Togg" +
                        "leButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip for TableRelativeFrequencies under a CheckBox key. This class has no matching
        /// plain check box label key for it, only the RadioButton label below.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies" +
                        "__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable-reason text for the TableRelativeFrequencies check box screen tip.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies" +
                        "__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label of the TableRelativeFrequencies radio button. It is a different key from the check
        /// box tooltip entries above, even though they share a prefix.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies" +
                        "__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip for the TableRelativeFrequencies radio button.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies" +
                        "__RadioButton_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item text for the TagDocumentTable control. The key uses the
        /// double-underscore naming style.
        /// </summary>
        public static string TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon tab caption. This key uses single underscores and repeats
        /// PrimaryContentUserControl, which makes it a different entry from the double-underscore
        /// keys above.
        /// </summary>
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// First ribbon group caption on that tab. The group keys below differ only in their
        /// numeric suffix.
        /// </summary>
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_Rib" +
                        "bonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group with suffix 5. Each suffix is simply part of the key, and nothing in this
        /// class relates it to another one.
        /// </summary>
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_Rib" +
                        "bonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group with suffix 6, resolved on its own like its siblings.
        /// </summary>
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_Rib" +
                        "bonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group with suffix 7.
        /// </summary>
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_Rib" +
                        "bonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item under the single-underscore naming style. It is a different key from the
        /// one for the status bar item at the top of this group.
        /// </summary>
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the TagGroupList generic list view.
        /// </summary>
        public static string TagGroupList_GenericListView {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Details-view columns entry for TagGroupList. The nested column-definition keys below
        /// extend this name.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// First column definition in the TagGroupList details view. It has no numeric suffix, and
        /// the next ones start at 2.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second TagGroupList column definition.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third TagGroupList column definition.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fourth TagGroupList column definition.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// A second details-view columns entry for TagGroupList, distinct from the one above only
        /// through its trailing 2.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Column definition used by the TagGroupList single-column view. It is separate from the
        /// details-view columns.
        /// </summary>
        public static string TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable reason for the TagGroupManager duplicate-group button. This key keeps an
        /// underscore inside Duplicate_Group.
        /// </summary>
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the duplicate-group button, resolved independently of its title and disable
        /// reason.
        /// </summary>
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the duplicate-group button.
        /// </summary>
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the TagGroupModelList checkable list view.
        /// </summary>
        public static string TagGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Details-view columns entry for the checkable list view.
        /// </summary>
        public static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single column definition of the checkable list's details view.
        /// </summary>
        public static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Column definition for the checkable list's single-column view.
        /// </summary>
        public static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// First custom context menu item for the group list inside TagGroupsManager, under the
        /// double-underscore naming style.
        /// </summary>
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuIt" +
                        "em", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second context menu item; its suffix 2 selects a separate entry.
        /// </summary>
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuIt" +
                        "em2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third context menu item.
        /// </summary>
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuIt" +
                        "em3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption of the contextual ribbon tab group for the group manager.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption of the Explore ribbon tab for tag groups.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption of the Report ribbon tab for tag groups.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label of the button that creates a normal group.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// First menu item of the create-smart-group split button.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second menu item of that split button. The trailing 2 distinguishes the key.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Duplicate-group ribbon entry for the group manager. This is a separate key from the
        /// TagGroupManager duplicate-group strings above.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label of the group manager's Excel export entry.
        /// </summary>
        public static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the group manager itself, the base entry that the single-underscore keys below
        /// extend.
        /// </summary>
        public static string TagGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        /// <summary>
        /// Context menu array entry for the group list, under the single-underscore naming style,
        /// so it is a different key from the double-underscore menu items above.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContext" +
                        "MenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        /// Context menu array entry with suffix 2.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContext" +
                        "MenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Context menu array entry with suffix 3.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContext" +
                        "MenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Context menu array entry with suffix 5. It is a key in its own right, unaffected by
        /// which other suffixes exist.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContext" +
                        "MenuItems_Array5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Context menu array entry with suffix 6.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContext" +
                        "MenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon tab caption for the group manager.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// First ribbon group caption on the group manager tab.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second group manager ribbon group caption.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third group manager ribbon group caption.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text used by the split button control template in the group manager ribbon.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// First status bar item for the group manager.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the stack panel inside that status bar item.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second stack panel text inside that status bar item, kept under its own key.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second group manager status bar item.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third group manager status bar item.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fourth group manager status bar item.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fifth group manager status bar item.
        /// </summary>
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// A second group manager entry. Only the trailing 2 sets it apart from
        /// TagGroupsManager_GroupManager, so the two can hold different text.
        /// </summary>
        public static string TagGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label of the button that edits a smart tag group. It comes from the ribbon template
        /// collection keys, which have no separator after TagGroupsManager.
        /// </summary>
        public static string TagGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTagGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTagGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the TagList generic list view.
        /// </summary>
        public static string TagList_GenericListView {
            get {
                return ResourceManager.GetString("TagList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Details-view columns entry for TagList.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// First TagList column definition. It has no suffix, and numbered keys from 1 follow.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagList column definition 1. Unlike the TagGroupList columns, this set starts its
        /// numbering at 1, so this key and the unsuffixed one above are both distinct entries.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagList column definition 2.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagList column definition 3.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagList column definition 4.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagList column definition 5.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagList column definition 6, the highest numbered TagList column key in this class.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Column definition for the TagList single-column view, resolved with the same culture
        /// fallback as every other getter here.
        /// </summary>
        public static string TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
    }
}
