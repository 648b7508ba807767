/*
 * Exposes interface text as read-only static string properties, each of which passes its own key,
 * together with the shared resourceCulture, to ResourceManager.GetString and returns the result.
 * ResourceManager and resourceCulture are the only state the properties share. Every getter reads
 * both on each access and keeps nothing of its own, so the text returned follows whatever culture
 * is set when the property is read. No getter depends on another, so callers may read them in any
 * order. The keys are grouped by prefix: open-project screens, owner list, pattern selection,
 * project archiving, project info and tooltip, library cleanup dialogs, and the quotation list,
 * browser and manager.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_id {
        
        /// <summary>
        /// The lookup key is the property name written out as a string literal. The compiler does
        /// not check that string against the resource entries, so renaming the property or the
        /// entry without changing the other still builds, but then reads a different key.
        /// </summary>
        internal static string OpenAllProjectsControl__TheOpenAllProjectControl__Grid__TextBlock {
            get {
                // The value from GetString is returned unchanged, with no caching, fallback or
                // formatting. Reading the property twice under different resourceCulture values
                // can therefore give two different texts.
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one below differ only in the trailing "2", so they name separate
        /// entries. Swapping the suffixes would swap which text each caller receives.
        /// </summary>
        internal static string OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image", resourceCulture);
            }
        }
        
        internal static string OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image2 {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The segment before the final element name is the same as in the two Image keys above.
        /// Only the last segment, TextBlock, tells this entry apart from them.
        /// </summary>
        internal static string OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The segments here are joined by single underscores, while the keys above use double
        /// underscores. The lookup compares the whole string, so a single-underscore key and a
        /// double-underscore key with otherwise the same words name two different entries.
        /// </summary>
        internal static string OpenAllProjectsControl_UserControl_Grid_Grid_CheckBox2 {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl_UserControl_Grid_Grid_CheckBox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix changes here from OpenAllProjectsControl to OpenProjectControl. Keys are
        /// matched as whole strings, so a shared beginning links no two entries.
        /// </summary>
        internal static string OpenProjectControl__TheOpenExistingProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenProjectControl__TheOpenExistingProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the next one, ending in "2", are separate keys with the same path. Each
        /// caller must read the numbered property it means.
        /// </summary>
        internal static string OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        internal static string OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five StackPanel keys follow: one with no suffix, then 2 to 5. To add another text, add a
        /// new property whose literal ends in "6" and a matching resource entry; the existing
        /// getters need no change.
        /// </summary>
        internal static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel", resourceCulture);
            }
        }
        
        internal static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel2 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel2", resourceCulture);
            }
        }
        
        internal static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel3 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel3", resourceCulture);
            }
        }
        
        internal static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel4 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel4", resourceCulture);
            }
        }
        
        internal static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel5 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grid and Grid2 share a long common prefix, so a one-character slip in the suffix
        /// silently reads the other entry.
        /// </summary>
        internal static string OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_Grid {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_Grid", resourceCulture);
            }
        }
        
        internal static string OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_Grid2 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is split across two literals. C# joins constant strings at compile time, so
        /// GetString receives
        /// "OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_NoChromeButton",
        /// which is exactly the property name. When editing, the underscore at the split must
        /// appear once: here it ends the first literal, so the second literal must not start with
        /// another one.
        /// </summary>
        internal static string OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_Grid_Grid_NoChromeButton {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_UserControl_Resources_DataTemplate_StackPanel_" +
                        "Grid_Grid_NoChromeButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three OwnerList keys that follow grow by path segments: the bare GenericListView
        /// entry, then DetailsViewColumns, then SingleColumnViewColumn. Each one is looked up on
        /// its own.
        /// </summary>
        internal static string OwnerList_GenericListView {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns and SingleColumnViewColumn are two separate keys under the same
        /// prefix, so changing one entry's text does not change the other.
        /// </summary>
        internal static string OwnerList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string OwnerList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three RadioButton keys (no suffix, 2 and 3) and two TextBlock keys share the
        /// PatternSelectionControl path. The trailing number is the only thing that separates
        /// entries of the same element type.
        /// </summary>
        internal static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton", resourceCulture);
            }
        }
        
        internal static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton2", resourceCulture);
            }
        }
        
        internal static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton3", resourceCulture);
            }
        }
        
        internal static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has one segment fewer than the RadioButton and TextBlock keys above: it has no
        /// "__Grid" before TextBlock. It is therefore a distinct entry, not another member of that
        /// numbered set.
        /// </summary>
        internal static string PatternSelectionControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the CheckBox key below share the ProjectArchivedDialog path and differ only
        /// in the final element name.
        /// </summary>
        internal static string ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button2 {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button2", resourceCulture);
            }
        }
        
        internal static string ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// NO and YES form a pair that two separate getters read. Neither getter chooses between
        /// them, so any choice based on a flag happens in the calling code.
        /// </summary>
        internal static string ProjectInfo__BooleanToStringConverter__Hidden__NO {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__NO", resourceCulture);
            }
        }
        
        internal static string ProjectInfo__BooleanToStringConverter__Hidden__YES {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__YES", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock, TextBlock2 and TextBlock3 sit one Grid deeper than the TextBlock2 key that
        /// follows them. The extra "_Grid" segment makes them separate entries even though the
        /// suffixes overlap.
        /// </summary>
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
        
        /// <summary>
        /// The properties are ordered by string comparison, not by number. "Grid10" sorts before
        /// "Grid8" because the character '1' comes before '8', which is why Grid8 appears after
        /// Grid16. This file order has no effect on lookups.
        /// </summary>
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
        
        /// <summary>
        /// This is the shortest ProjectInfoControl key, and it ends directly after
        /// ScrollViewer_Grid. The longer Grid and TextBlock keys above do not share its entry.
        /// </summary>
        internal static string ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses double underscores and contains "ListView_View", while the key at 270 uses
        /// single underscores and contains "ListView_ListView_View". They are two different entries
        /// despite the similar wording.
        /// </summary>
        internal static string ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bare dialog key and its numbered siblings 2 and 3 are looked up independently. The
        /// suffix alone picks the entry.
        /// </summary>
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
        
        /// <summary>
        /// The StartDialog keys follow the same pattern as the ConfirmationDialog keys above: a
        /// bare key, then 2 and 3. No getter reads another's value.
        /// </summary>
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
        
        /// <summary>
        /// TextBlock10 and TextBlock11 come before TextBlock2 for the same sorting reason as the
        /// Grid keys: after the shared "TextBlock", the character '1' sorts before '2'.
        /// </summary>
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
        
        /// <summary>
        /// These two keys have an extra Grid level and single underscores, which sets them apart
        /// from the double-underscore TextBlock series above.
        /// </summary>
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
        
        /// <summary>
        /// ProjectUnarchivedDialog mirrors the ProjectArchivedDialog keys in its Button and
        /// CheckBox entries. The two prefixes differ, so the archived and unarchived texts are
        /// stored and changed separately.
        /// </summary>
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
        
        /// <summary>
        /// This key has the double-underscore form and ends in "__TagList". The next keys use the
        /// single-underscore GenericListView form, so this entry belongs to neither of their
        /// numbered sets.
        /// </summary>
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
        
        /// <summary>
        /// ColumnDefinition entries run from no suffix through 9. Adding a tenth would sort
        /// "ColumnDefinition10" before "ColumnDefinition2" here, but the lookup uses only the
        /// literal, so placement in the file does not matter.
        /// </summary>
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
        
        /// <summary>
        /// DetailsViewColumns2 and DetailsViewColumns3 continue the numbering of the bare key at
        /// 414, not of the ColumnDefinition set in between.
        /// </summary>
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
        
        /// <summary>
        /// The QuotationModelList keys mix double underscores between the main segments with single
        /// underscores inside them, as in "CheckableListView_DetailsViewColumns". Each separator
        /// must be copied exactly.
        /// </summary>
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
        
        /// <summary>
        /// The double underscore before MenuItem is split across the two literals: the first
        /// literal ends in "ExportButton_" and the second starts with "_MenuItem". Together they
        /// give "ExportButton__MenuItem__Header". Deleting either half-underscore would make the
        /// key stop matching its entry.
        /// </summary>
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton_" +
                        "_MenuItem__Header", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton_" +
                        "_MenuItem__Header2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton_" +
                        "_MenuItem__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header, Header2, ToolTip and ToolTip2 under the same menu item path are four separate
        /// entries. Here the split again falls between the two underscores before MenuItem.
        /// </summary>
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton_" +
                        "_MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This time both underscores are at the end of the first literal ("ExportButton__") and
        /// the second literal is just "ToolTip". The joined key still has exactly two underscores
        /// before ToolTip.
        /// </summary>
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__" +
                        "ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the split falls before both underscores: the first literal ends with
        /// "ViewStyleButton" and the second starts with "__ToolTip". The joined key matches the
        /// property name.
        /// </summary>
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ViewStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ViewStyleButton" +
                        "__ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem_" +
                        "_Header", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem_" +
                        "_Header2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem_" +
                        "_ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__ViewStyleButton__MenuItem_" +
                        "_ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split falls inside a word, "Men" plus "uItem", and the compile-time join restores
        /// "MenuItem". Any edit near the split must keep the two halves adjacent.
        /// </summary>
        internal static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__Men" +
                        "uItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single-underscore form here ("QuotationsBrowser_Browser_Browser_...") is a different
        /// key family from the double-underscore MenuItem keys above. The split falls inside
        /// "ContextMenuItems", as "ContextMe" plus "nuItems_Array3".
        /// </summary>
        internal static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMe" +
                        "nuItems_Array3", resourceCulture);
            }
        }
        
        internal static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMe" +
                        "nuItems_Array4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        /// These ItemsList keys share their ending with the QuotationsBrowser keys at 586 and 593.
        /// Because the prefix is QuotationsManager, they are separate entries and can hold
        /// different text.
        /// </summary>
        internal static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// These RibbonTabs keys fit on one line and need no split. Search and Search2 are two
        /// independent entries.
        /// </summary>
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
        
        /// <summary>
        /// The split falls right after "RibbonItem_ToolTip", and the second literal begins with
        /// "__ScreenTip". The joined key has the same double underscore as the property name.
        /// </summary>
        internal static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip" +
                        "__ScreenTip", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip" +
                        "__ScreenTip2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split falls inside "SmartCode", as "Sma" plus "rtCode". The joined key ends with
        /// "DocumentManager_Create_SmartCode", matching the property.
        /// </summary>
        internal static string QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_Sma" +
                        "rtCode", resourceCulture);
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
        
        /// <summary>
        /// The first literal ends with "List_Of_" and the second is "Quotations2". The underscore
        /// before "Quotations2" sits in the first half, so the second half must not begin with one.
        /// </summary>
        internal static string QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_" +
                        "Quotations2", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewCoding and ListCoding are separate Button keys under RibbonTemplates. Like every
        /// getter here, this one re-reads resourceCulture on each access.
        /// </summary>
        internal static string QuotationsManager__Manager_RibbonTemplates__NewCoding__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__NewCoding__Button", resourceCulture);
            }
        }
    }
}
