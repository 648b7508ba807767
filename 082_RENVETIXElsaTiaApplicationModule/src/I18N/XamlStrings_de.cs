/*
 * Supplies localized interface text to the rest of the assembly through read-only static string
 * properties on a partial class. Every getter makes one call, ResourceManager.GetString, with a
 * literal key and the shared resourceCulture value. Each key spells out its property's own name
 * exactly, so the property name and the resource entry name must stay identical. The class holds
 * no other state, and the shown getters keep no cache. Each read fetches the text again under
 * whatever resourceCulture holds at that moment, so there is no required order of calls.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_de {

        /// <summary>
        /// The key literal below is the sole link to the resource entry. Renaming this property
        /// leaves the key unchanged. Editing the literal without renaming the matching entry in the
        /// resource data breaks the lookup, and every later property follows the same rule.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title {
            // The getter makes a fresh lookup on every read instead of storing the result. A value
            // read once and kept by a caller therefore won't follow a later change to
            // resourceCulture, but a second read of this property will.
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// A DisableReason key is a separate entry from the matching Title and Text keys. Its
        /// wording can change without touching the other two, and each of the three must exist
        /// under its own exact name.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unqualified AlphabeticSort keys, this Text and the Title below, differ from the
        /// Descending variant above by the missing direction segment. Despite the shared prefix,
        /// they are separate resource entries.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CharacterCountSort keys follow a three-level pattern. There are Ascending and
        /// Descending variants, each with DisableReason, Text and Title, plus an unqualified set
        /// without a direction. That makes nine distinct keys in this block, and adding a new
        /// variant means adding all three entries.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This differs from the Ascending DisableReason key above only in the direction segment.
        /// Mixing up Ascending and Descending when editing a key would quietly show the other
        /// variant's text, because both entries exist.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This DisableReason key has no direction segment. It is distinct from both directional
        /// DisableReason keys above, so all three can hold different text.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RecalculateWords keys come only as a Text and Title pair, with no DisableReason
        /// entry. Code that builds a three-part set from a common prefix would find no member under
        /// this prefix for that third part.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Save, like RecalculateWords, has only a Text and a Title key. The same key prefix,
        /// ending before the last segment, covers both entries.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SpiralLayout and TypewriterLayout, below, each use a Text and Title pair with the same
        /// prefix layout. That makes four independent entries for the two layout choices.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WordCountSort block mirrors the CharacterCountSort block key for key, apart from the
        /// sort segment. A change to one pattern, such as a new direction, needs the matching set
        /// of entries added under both prefixes to keep them parallel.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the descending counterpart of the Ascending DisableReason key above. Only the
        /// direction segment differs, so the two entries are looked up independently.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the direction-free WordCountSort DisableReason entry. It is separate from the
        /// Ascending and Descending DisableReason keys.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with AppModules, plural, while the WordCloudView keys above start with
        /// AppModule. The literal must keep that exact spelling, because a lookup under the
        /// singular form would name a different entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is split over two lines and rebuilt by string concatenation. For example, the
        /// part ending in "_H" joined with "itlistControl" gives a key identical to the property
        /// name. Any edit must keep the joined result exact, with no extra spaces or underscores at
        /// the seam.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_H" +
                        "itlistControl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NewSearch and RefineSearch keys, below, differ only in that one segment. Each is its
        /// own entry, so swapping the two literals would swap the texts shown for them.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CodeLinks key is split into two literals at a double underscore. The part ending in
        /// "CheckBox__" plus "StackPanel__TextBlock" rebuilds the full name, so trimming either
        /// half changes the key.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__" +
                        "StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Search keys come in two shapes. Some end in __CheckBox, such as Comment, Content and
        /// Name. Others end in __CheckBox__StackPanel__TextBlock, such as Documents, Memos and
        /// Tags. The suffix is part of the key and must match the entry exactly.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// This split falls inside the word CheckBox: the part ending in "Check" joined with
        /// "Box__StackPanel__TextBlock" gives the full key. The break point has no meaning, and
        /// only the joined string matters.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__Check" +
                        "Box__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// SearchDocuments and SearchDocumentGroups, above, share most of their key. Only the
        /// Groups segment tells the two entries apart.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__S" +
                        "tackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__" +
                        "StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__" +
                        "StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__Stack" +
                        "Panel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// This split falls after "Ch", and "eckBox" completes CheckBox. The concatenation is
        /// evaluated when the getter runs, and the lookup sees only the joined key.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__Ch" +
                        "eckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This split falls between the two underscores of CheckBox__: "CheckBox_" plus
        /// "_StackPanel" gives the double underscore that the key needs. Deleting either single
        /// underscore would yield a different key.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox_" +
                        "_StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__" +
                        "StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPa" +
                        "nel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SearchText keys go one level deeper, with a __Grid segment. They end in
        /// AuthorSelection, CheckBox, CheckBox2, Label and Label2, and each ending is its own
        /// entry.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelec" +
                        "tion", resourceCulture);
            }
        }
        
        /// <summary>
        /// CheckBox and CheckBox2 are separate keys that differ only by the trailing digit. The
        /// digit tells apart two entries whose paths would otherwise be the same.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label and Label2 follow the same digit rule as the two CheckBox keys above. Renumbering
        /// one would point the property at the other entry's text.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewAll and ViewNone, below, keys end in __Button instead of __CheckBox. They are
        /// separate entries from the View checkbox keys between them.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The View keys mirror the Search keys above one for one, with View in place of Search.
        /// The same two suffix shapes apply, and each View key is an entry separate from its Search
        /// counterpart.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__Sta" +
                        "ckPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox" +
                        "__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__Sta" +
                        "ckPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both the property name and the key spell ViewFirtsHitOnly, and the two must stay
        /// identical. Correcting only one of them would break the lookup.
        /// </summary>
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPa" +
                        "nel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__Check" +
                        "Box__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__S" +
                        "tackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__Sta" +
                        "ckPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPan" +
                        "el__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DataGrid column keys differ only by a trailing number, from none up to 7. The key
        /// with no number is its own entry, not column 1, and each numbered key maps to exactly one
        /// entry.
        /// </summary>
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn {
            get {
                // The literal splits before "Column", and "DataGridTemplate" plus "Column" gives
                // the full key. The numbered properties below split the same way, with the digit
                // in the second part.
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column2", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column3", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column4", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column5", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column6", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplate" +
                        "Column7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key with no number, RibbonTab, is separate from RibbonTab2, further below. The
        /// RibbonGroup keys beneath this tab are numbered from none up to 7.
        /// </summary>
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RibbonGroup keys extend the RibbonTab key with "_RibbonGroup" and an optional digit.
        /// A group key and its tab key are two independent entries, so changing the tab's text
        /// doesn't change any group's text.
        /// </summary>
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup4", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup6", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab2 adds the digit straight after RibbonTab, with no underscore. Its key has no
        /// RibbonGroup segment, so it is a sibling of the first tab key, not one of its groups.
        /// </summary>
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are three status bar keys: StatusBarItem, StatusBarItem_StackPanel and
        /// StatusBarItem2. The first two share a prefix but are looked up separately, so each needs
        /// its own entry.
        /// </summary>
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportCodesDialog keys mix two spellings: double underscores here and in
        /// ImportButton, and single underscores in the Grid_Grid keys below. Each literal has to
        /// keep its own underscore count.
        /// </summary>
        internal static string ImportCodesDialog__EmbeddedDialog__Grid__Description {
            get {
                return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__Description", resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog__EmbeddedDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__ImportButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two CheckBox keys differ by a digit. CheckBox_TextBlock2 is a further separate
        /// entry, although its prefix matches the first key.
        /// </summary>
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox", resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2 {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock3 is found under the single-underscore Grid_Grid path, without a CheckBox
        /// segment. Its number is part of the key, not a position, so no TextBlock or TextBlock2
        /// entry has to exist under this exact path.
        /// </summary>
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        /// ButtonImport uses double underscores, while the other ImportMobileBundleDialog keys use
        /// single ones. Copying a key pattern from one of them to another would change the
        /// underscore count and break the lookup.
        /// </summary>
        internal static string ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock2 sits under an extra Grid segment after DockPanel, while TextBlock3 and
        /// TextBlock4 below do not. The paths differ even though the digits look like one series.
        /// </summary>
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both ProjectNameRenameGroup keys are split into two literals. Here "ProjectName" plus
        /// "Group__TextBlock" rebuilds ProjectNameGroup, and the next key rebuilds
        /// ProjectRenameGroup from "ProjectRena" and "meGroup__TextBlock".
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectName" +
                        "Group__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRena" +
                        "meGroup__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the shortest key under this dialog. It ends at DockPanel__TextBlock with no
        /// group segment, so it is a separate entry from the two ProjectNameRenameGroup keys above.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
    }
}
