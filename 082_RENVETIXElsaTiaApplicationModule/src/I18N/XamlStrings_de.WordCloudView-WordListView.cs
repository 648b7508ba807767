/*
 * Exposes user-interface strings for the word cloud view, the word cruncher dialog and the word
 * list views as static, read-only properties of a partial class. Every getter passes one fixed
 * string literal as a key to ResourceManager.GetString, together with the class-level
 * resourceCulture value, and returns whatever that call yields unchanged. No value is cached or
 * stored here, so every read repeats the lookup and uses the culture value current at that moment.
 * The properties share no state except those two class-level members, and callers need no instance
 * and no particular order of calls.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_de {
        
        /// <summary>
        /// The lookup key is a literal that repeats the property name character for character.
        /// Renaming the property leaves the key as it was, so a rename here must be matched in the
        /// key literal and in the resource entry, or the getter will ask for a different entry than
        /// intended.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                // The lookup runs on every read and its result is not kept. A change to
                // resourceCulture between two reads is therefore seen on the next read of this
                // property, with no reset step needed.
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// A numbered suffix such as 2, 3 or 4 is simply part of the key, so Header, Header2,
        /// Header3 and Header4 are four separate entries. Each getter reads only the entry under
        /// its own literal, and the numbers carry no ordering or grouping that this code relies on.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header4 ends this ExcludeWords set for the word cloud view. The word list view has its
        /// own set under a different prefix, so the two views can show different texts even though
        /// their key names run in parallel.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each ribbon template key is built from the view name, the template name and the control
        /// type, joined by double underscores. The getter does not parse this structure; it sends
        /// the whole literal as one key.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ShowScope toggle header for the word cloud view is separate from the
        /// WordListCloudView and WordListView ShowScope keys further down. Editing one of these
        /// entries does not change what the other getters return.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// CheckBox and CheckBox2 under SpecialCharacters are two separate keys. Adding another
        /// check box label here means adding a new property with a new literal, because no getter
        /// builds keys from an index.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SpiralLayout and TypewriterLayout toggle labels are read by two separate getters
        /// with separate keys. Nothing here links them, so any exclusivity between the two toggles
        /// has to come from the code that uses them.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StopWords set for the word cloud view has CheckBox2 with no unnumbered CheckBox
        /// beside it. The suffix is only text inside the key, so this getter works the same way
        /// whether or not other numbers exist.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six StopWords radio button keys, RadioButton through RadioButton6, are looked up one
        /// by one. No loop or index ties them together, so changing how many options there are
        /// means adding or removing properties by hand.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5", resourceCulture);
            }
        }
        
        /// <summary>
        /// RadioButton6 is the last of the word cloud stop word options. The word list view repeats
        /// the same six key names under its own prefix further down.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StopWords TextBlock key sits beside the radio button keys but is a separate entry,
        /// read on every access like all the others.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__TextBlock {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem and MenuItem2 give the two WordCountSort split button entries their own
        /// strings. The getter returns the text only; which sort each item starts lives wherever
        /// these strings are bound.
        /// </summary>
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the keys use single underscores and repeat PrimaryContentUserControl twice.
        /// The separator and the repetition are just characters inside the literal, so these keys
        /// are looked up in exactly the same way as the double-underscore ones.
        /// </summary>
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ribbon group keys run from RibbonGroup to RibbonGroup6 for the one ribbon tab above.
        /// Each getter reads a single entry, so a new group label needs its own property and
        /// resource entry.
        /// </summary>
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The control template split button keys use the suffixes none, 4 and 7 only. Lookup is by
        /// exact literal, so the gaps in numbering cause nothing here; a getter named with a number
        /// that has no resource entry would just get whatever GetString returns for an unknown key.
        /// </summary>
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton4", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three status bar item keys for the word cloud view are separate entries. Any values
        /// placed into these strings, such as counts, would be added by the code that reads them,
        /// not by the getter.
        /// </summary>
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The word cruncher dialog keys start here and keep the double-underscore style. The
        /// CreateButton label comes from its own entry, apart from the dialog's Title and SubTitle.
        /// </summary>
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExcelCountPD TextBlock key is read as a whole literal. The getter does not interpret
        /// the ExcelCountPD segment; it is part of the key text only.
        /// </summary>
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__ExcelCountPD__TextBlock {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__ExcelCountPD__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GroupBox option keys for absolute counts, column total, relative counts, row total
        /// and word lengths are five separate lookups. Their order in the class has no effect on
        /// lookup or on display.
        /// </summary>
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelAbsoluteCounts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelAbsoluteCounts", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelColumnTotal {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelColumnTotal", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRelativeCounts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRelativeCounts", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRowTotal {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRowTotal", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key text here has to match the resource entry spelling exactly, letter for letter.
        /// Correcting the property name alone would leave the key unchanged, and correcting the key
        /// alone would point the getter at a different entry.
        /// </summary>
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelWordLenghts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelWordLenghts", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubTitle and Title are looked up separately, so either can be changed in the resource
        /// entries without touching the other or this code.
        /// </summary>
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__SubTitle {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__SubTitle", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__Title {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// One ShowScope toggle in the WordListCloudView templates has two keys, ending in _Text
        /// and _Title. Each getter returns only its own part, and the caller decides how the two
        /// are combined.
        /// </summary>
        internal static string WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Text {
            get {
                return ResourceManager.GetString("WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Text", resourceCulture);
            }
        }
        
        internal static string WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Title {
            get {
                return ResourceManager.GetString("WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The word list view ribbon tab keys start here. Filter and FilterGroup are distinct
        /// entries even though their names overlap, because lookup matches the whole literal and
        /// never a prefix.
        /// </summary>
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__Filter__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__Filter__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__FilterGroup__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__FilterGroup__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__Exclude__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__Exclude__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// MainFilterGroup under WordList is its own key, separate from the FilterGroup header
        /// above. A similar name does not make this getter share an entry with it.
        /// </summary>
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__ShowScope__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__ShowScope__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                // The key is written as two string literals joined with +. Because both parts are
                // constants, C# joins them at compile time, and GetString receives one key equal
                // to the property name, the same as with a single literal.
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__H" +
                        "eader", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__H" +
                        "eader2", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__H" +
                        "eader3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header4 closes the ExcludeWords set for the word list view. It mirrors the word cloud
        /// set in name only, and the two sets are read from different entries.
        /// </summary>
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__H" +
                        "eader4", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                // This key is also assembled from two constant literals at compile time. The
                // joined text is what gets looked up, so any edit must keep it identical to the
                // resource entry name.
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The word list view's stop word options again run from RadioButton to RadioButton6. Each
        /// one is an independent lookup with no shared index, just like the word cloud set.
        /// </summary>
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The status bar item keys for the word list view start at suffix 2 and run to 9. Each
        /// getter asks for its own literal, so the starting number has no effect on how the lookup
        /// works.
        /// </summary>
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem2", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem3", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem4", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// These status bar getters differ only in their final digit. A mistyped digit would
        /// quietly return another item's text or an unknown key, so the suffix must be checked
        /// against the resource entries whenever a getter is copied.
        /// </summary>
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem6", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem7", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem8", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem9 is the last of the status bar keys for the word list view. Like every
        /// getter here, it does a fresh lookup on each read.
        /// </summary>
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WordListView2 prefix is a distinct key family from WordListView. The 2 belongs to
        /// the view name inside the key, so these entries never clash with the ones above.
        /// </summary>
        internal static string WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ribbon tab keys for File, Filter, SpecialCharacters, StopWordsGroup and ViewGroup
        /// each fetch one label. Moving a group to a different tab would not change these keys
        /// unless the literals were renamed.
        /// </summary>
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__File {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__File", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__Filter {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__Filter", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Export button label is a single entry. The getter supplies only the text, and the
        /// export itself is carried out by whatever command the button is bound to.
        /// </summary>
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                // The literal is split partway through a word, but compile-time concatenation
                // joins the pieces before the call. Where the split falls makes no difference to
                // the key that is looked up.
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Butto" +
                        "n", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckB" +
                        "ox", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckB" +
                        "ox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// CheckBox and CheckBox2 under ViewColumns label the column visibility options as two
        /// separate entries. A third column option would need its own property with a new literal.
        /// </summary>
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// CheckBox2 is the final accessor in the class. Like the rest, it returns the lookup
        /// result directly, so whatever GetString yields for this key and culture reaches the
        /// caller unchanged.
        /// </summary>
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2", resourceCulture);
            }
        }
    }
}
