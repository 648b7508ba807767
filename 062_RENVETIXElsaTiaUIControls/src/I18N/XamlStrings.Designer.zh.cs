/*
 * Holds a read-only table of localized UI strings, one static property per resource key, all
 * served from a single shared ResourceManager. Each property getter asks that manager for its key
 * and passes along the culture stored in the static Culture property. When no culture is set, the
 * lookup falls back to the thread's current UI culture. The manager is built on the first read of
 * any string and kept for the rest of the process, so every property and every caller share it.
 * Nothing here writes strings or caches them itself; each read goes back through the manager.
 */
namespace RENVETIX.ElsaTia.UI.Controls.I18N {
    /// <summary>
    /// The class has no instance state and every string is a static property, so callers use it
    /// through the type name and never need an instance. The attributes tag the type for tooling
    /// and for the debugger, which steps over its members rather than into them. None of them
    /// changes what a lookup returns.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class XamlStrings_zh {
        
        /// <summary>
        /// Lazily filled cache of the ResourceManager that every getter below goes through. It
        /// stays null until ResourceManager is first read, and after that it is never reset or
        /// replaced. Code that reads this field directly instead of the property can see null, so
        /// only the property should be used.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call in this class; null until the Culture setter
        /// assigns a value. A null here is valid input for ResourceManager.GetString, which then
        /// uses the calling thread's CurrentUICulture, so each thread's UI culture picks the
        /// language until this is set. Because the field is static, one assignment affects every
        /// caller in the process at once.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Empty internal constructor that creates nothing and stores nothing, since all members
        /// are static. The suppression attribute only silences the analyzer rule that flags private
        /// code with no callers, which this constructor has none of in the shown code.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_zh() {
        }
        
        /// <summary>
        /// Returns the shared manager, creating it on first use from the base name and this class's
        /// own assembly. Later calls return the same instance without any further checks beyond the
        /// null test. There is no lock, so two threads reading it for the first time at the same
        /// moment may each build a manager; whichever assignment happens last is the one kept, and
        /// both are set up the same way.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals compares against null by reference, so no overloaded equality
                // operator can take part in the test.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager loads neutral resources from the manifest resource with this
                    // base name inside the assembly that holds XamlStrings_zh, and looks for
                    // culture-specific satellites under the same base name. The trailing ".zh" is
                    // part of the base name string, not read as a culture, so the Culture value
                    // still picks which satellite is tried. If no matching resource set can be
                    // found at all, GetString throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.UI.Controls.I18N.XamlStrings.zh", typeof(XamlStrings_zh).Assembly);
                    // The new instance goes into a local first and is then stored, so the field
                    // only ever goes from null to a fully constructed manager.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Gets or sets the culture that all string getters pass to GetString. Setting it to a
        /// CultureInfo, for example one for Chinese, makes every later read ask for that culture's
        /// satellite first and then fall back along the parent cultures to the neutral resources.
        /// Setting it back to null returns to using each thread's CurrentUICulture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // The value is stored without checks, and strings already read are not refreshed;
                // callers must read the properties again after a change to get the other language.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property follows one pattern: look up the key that equals the property's own
        /// name, using the current Culture. GetString returns null when the key is missing from the
        /// chosen culture and every fallback, so callers can receive null. Reading the property
        /// several times repeats the lookup each time; the manager keeps its own cache of loaded
        /// resource sets.
        /// </summary>
        internal static string ChangePasswordDialog__TheDialog__Grid__DockPanel__StackPanel__OldPasswordPanel__TextBlock {
            get {
                // The key is written as two literals joined by "+", which join into one string
                // identical to the property name. A typo in either half changes the key, and the
                // property then returns null without any error.
                return ResourceManager.GetString("ChangePasswordDialog__TheDialog__Grid__DockPanel__StackPanel__OldPasswordPanel__T" +
                        "extBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the one after it differ only by the trailing number, and each number
        /// is its own key; renumbering a property without renaming the resource entry breaks the
        /// link between the two.
        /// </summary>
        internal static string ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel2 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel2", resourceCulture);
            }
        }
        
        internal static string ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel3 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_EmbeddedDialog_Grid_Grid_DockPanel_StackPanel_StackPanel3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateHTMLTableDialog keys that follow are all looked up the same way, and the
        /// numbered TextBlock entries from 2 to 7 are separate keys, not an indexed list. A code
        /// path that walks them by number must stay within the suffixes that exist here; there is
        /// no property for number 1 or for numbers above 7.
        /// </summary>
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__ActionButton {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        internal static string CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("CreateHTMLTableDialog__EmbeddedDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is longer than one literal line, so it is split and joined exactly like the ones
        /// above; the lookup still uses the full name.
        /// </summary>
        internal static string EnterPasswordDialog__EmbeddedDialog__Grid__Grid__DockPanel__StackPanel__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("EnterPasswordDialog__EmbeddedDialog__Grid__Grid__DockPanel__StackPanel__StackPanel" +
                        "__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two keys under this ToolTip template differ only by the final "2", and each lookup
        /// is independent. If one of them is missing from the resources, only that property returns
        /// null.
        /// </summary>
        internal static string Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate__Grid__ImageButton {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate" +
                        "__Grid__ImageButton", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate__Grid__ImageButton2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter__Setter_Value__ControlTemplate" +
                        "__Grid__ImageButton2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Value setter keys here, unnumbered, 2 and 3, follow the same numbering rule as
        /// the dialog keys: the first has no suffix and numbering starts at 2.
        /// </summary>
        internal static string Generic__ResourceDictionary__Value__Style__Setter {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Value__Style__Setter2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter2", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Value__Style__Setter3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses double underscores before Title while the later Help keys use single
        /// underscores, so it is a different key from Help_ScreenTip_..._JustifyLeftBtn_Title. Each
        /// property must keep exactly the separator style that its resource entry uses, because the
        /// lookup is an exact string match.
        /// </summary>
        internal static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeftBtn__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeft" +
                        "Btn__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same separator rule holds here: ParagraphStyle__Text and the ParagraphStyle_Title
        /// property further down are looked up under two keys with different separators, so
        /// renaming one to match the other makes it look for an entry under the new name.
        /// </summary>
        internal static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ParagraphStyle__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ParagraphSt" +
                        "yle__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Print_PrintBtn has no Text or Title ending, so it is a separate key from the
        /// PrintBtn__Title property that follows; both are read independently.
        /// </summary>
        internal static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_PrintBtn {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_Print" +
                        "Btn", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_PrintBtn__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Print_Print" +
                        "Btn__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Help_ScreenTip group from here on mostly pairs a _Text key with a _Title key for the
        /// same control, and each half of a pair is looked up separately. Getting one of a pair
        /// back does not ensure the other exists.
        /// </summary>
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Text {
            get {
                // The key is split across two literals and a trailing empty literal; joined, it
                // still matches the property name exactly.
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Text" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_BoldBtn_Titl" +
                        "e", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn_" +
                        "Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Copy_CopyBtn_" +
                        "Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_Te" +
                        "xt", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Cut_CutBtn_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EditMode pair follows the same Text and Title split; as with the rest, the string
        /// culture comes from the shared Culture value, not from the caller.
        /// </summary>
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_EditMode_Edit_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_EditMode_Edit" +
                        "_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_EditMode_Edit_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_EditMode_Edit" +
                        "_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_" +
                        "Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontColorBtn_" +
                        "Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Te" +
                        "xt", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontFamily_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Text" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_FontSize_Titl" +
                        "e", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Tex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_IndentBtn_Tit" +
                        "le", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key here is long enough to span two literals, joined with "+" before the lookup; the
        /// join point falls inside a word and does not affect the key.
        /// </summary>
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHorizontalLine_HorizontalLineBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHorizont" +
                        "alLine_HorizontalLineBtn_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHorizontalLine_HorizontalLineBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHorizont" +
                        "alLine_HorizontalLineBtn_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlink_HyperlinkBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlin" +
                        "k_HyperlinkBtn_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlink_HyperlinkBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertHyperlin" +
                        "k_HyperlinkBtn_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_ImageBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_Im" +
                        "ageBtn_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_ImageBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_InsertImage_Im" +
                        "ageBtn_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Tex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ItalicBtn_Tit" +
                        "le", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenterBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenter" +
                        "Btn_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenterBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyCenter" +
                        "Btn_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// JustifyLeftBtn_Text is looked up with single underscores, while the Title for the same
        /// button uses the double-underscore key further up, so the two halves of this pair follow
        /// different key styles.
        /// </summary>
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeftBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyLeftBtn" +
                        "_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightBt" +
                        "n_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_JustifyRightBt" +
                        "n_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Te" +
                        "xt", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_OutdentBtn_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Title key pairs with the ParagraphStyle__Text property further up only by name; the
        /// two are separate resource entries.
        /// </summary>
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ParagraphStyle_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_ParagraphStyle" +
                        "_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn" +
                        "_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Paste_PasteBtn" +
                        "_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Redo, Save and Undo each carry a third key ending in DisableReason alongside Text and
        /// Title, read in the same way as the other two; a null from it means that entry is not
        /// present in any culture tried.
        /// </summary>
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Dis" +
                        "ableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Tex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Redo_Redo_Tit" +
                        "le", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_D" +
                        "isableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_T" +
                        "ext", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Save_SaveBtn_T" +
                        "itle", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_" +
                        "Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_UnderlineBtn_" +
                        "Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Dis" +
                        "ableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Tex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppFramework_Controls_HtmlEditor_TextEditor_TextEditor_Undo_Undo_Tit" +
                        "le", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each of the remaining properties is again a single GetString call on the shared manager
        /// with the shared culture, and the key is the property name even where it spans two
        /// literals.
        /// </summary>
        internal static string PreferencesControl__UserControl__UserControl_Resources__DataTemplate__StackPanel__IntegerUpDown {
            get {
                return ResourceManager.GetString("PreferencesControl__UserControl__UserControl_Resources__DataTemplate__StackPanel__I" +
                        "ntegerUpDown", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one after it differ only by the final "2"; both are split across two
        /// literals, and each join must give back the full property name for the lookup to find its
        /// entry.
        /// </summary>
        internal static string StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplate__StackPanel__Grid__ItemPinButton__NoChromeButton__Image {
            get {
                return ResourceManager.GetString("StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplat" +
                        "e__StackPanel__Grid__ItemPinButton__NoChromeButton__Image", resourceCulture);
            }
        }
        
        internal static string StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplate__StackPanel__Grid__ItemPinButton__NoChromeButton__Image2 {
            get {
                return ResourceManager.GetString("StartItemListControl__TheItemsControl__UserControl_Resources__ThumbnailItemTemplat" +
                        "e__StackPanel__Grid__ItemPinButton__NoChromeButton__Image2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TextEditorBase keys from here down are short single-literal names; they are separate
        /// entries from the Help_ScreenTip keys for the same buttons, so a string for one is not
        /// used as a fallback for the other.
        /// </summary>
        internal static string TextEditorBase__TextEditor_Copy__CopyBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Copy__CopyBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_Cut__CutBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Cut__CutBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_EditMode__Button {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_EditMode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in an empty literal after the "+", so it still matches the property name
        /// with nothing added.
        /// </summary>
        internal static string TextEditorBase__TextEditor_FontGroup__RibbonGroupBox__RibbonToolBar__FontColorBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_FontGroup__RibbonGroupBox__RibbonToolBar__FontColorBtn" +
                        "", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_InsertHorizontalLine__HorizontalLineBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertHorizontalLine__HorizontalLineBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_InsertHyperlink__HyperlinkBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertHyperlink__HyperlinkBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_InsertImage__ImageBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_InsertImage__ImageBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_Paste__PasteBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Paste__PasteBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_Print__PrintBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Print__PrintBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_Redo__Button {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Redo__Button", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_Save__SaveBtn {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Save__SaveBtn", resourceCulture);
            }
        }
        
        internal static string TextEditorBase__TextEditor_Undo__Button {
            get {
                return ResourceManager.GetString("TextEditorBase__TextEditor_Undo__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing "2" is part of the key, and this property has no unnumbered partner here.
        /// </summary>
        internal static string TextEditorBase_ContextualTabGroups__HtmlEditor_Edit_CtxGroup2 {
            get {
                return ResourceManager.GetString("TextEditorBase_ContextualTabGroups__HtmlEditor_Edit_CtxGroup2", resourceCulture);
            }
        }
        
        internal static string TextEditorRibbonTabs__RibbonTabsCollection__TextEditor_FontGroup {
            get {
                return ResourceManager.GetString("TextEditorRibbonTabs__RibbonTabsCollection__TextEditor_FontGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RibbonTab key and the RibbonGroup keys below it share a prefix but are looked up as
        /// independent entries; reading the tab name does not load the group names.
        /// </summary>
        internal static string TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab {
            get {
                return ResourceManager.GetString("TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup has no suffix and the numbered ones run from 2 to 4, the same numbering rule
        /// as elsewhere.
        /// </summary>
        internal static string TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("TextEditorRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ValidationErrorDialog keys close the table and follow the same rule: one GetString
        /// call per read, with null back when the key is not found.
        /// </summary>
        internal static string ValidationErrorDialog__EmbeddedDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ValidationErrorDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Split into two literals and an empty tail; joined, the key matches the property name
        /// exactly.
        /// </summary>
        internal static string ValidationErrorDialog_EmbeddedDialog_Grid_DockPanel_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("ValidationErrorDialog_EmbeddedDialog_Grid_DockPanel_ListView_ListView_View_GridView" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "2" sits alone in the second literal, so the joined key ends in GridView2 and
        /// differs from the previous property only by that digit.
        /// </summary>
        internal static string ValidationErrorDialog_EmbeddedDialog_Grid_DockPanel_ListView_ListView_View_GridView2 {
            get {
                return ResourceManager.GetString("ValidationErrorDialog_EmbeddedDialog_Grid_DockPanel_ListView_ListView_View_GridView" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same form as the one above with "3"; the three GridView keys are separate entries, and
        /// each can be present or missing on its own.
        /// </summary>
        internal static string ValidationErrorDialog_EmbeddedDialog_Grid_DockPanel_ListView_ListView_View_GridView3 {
            get {
                return ResourceManager.GetString("ValidationErrorDialog_EmbeddedDialog_Grid_DockPanel_ListView_ListView_View_GridView" +
                        "3", resourceCulture);
            }
        }
    }
}
