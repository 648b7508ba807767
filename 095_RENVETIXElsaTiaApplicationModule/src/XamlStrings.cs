/*
 * Serves the display strings for the text editor ribbon as static read-only properties. Each
 * getter passes one fixed key, plus the class's shared resourceCulture, to
 * ResourceManager.GetString and returns the result unchanged. The file adds no state of its own;
 * every getter depends only on those two members of the partial class. Setting resourceCulture
 * before a read therefore changes which culture's text comes back. Nothing is cached, so each read
 * repeats the lookup. The long key literals are split with + only to wrap lines; the pieces are
 * constants, so the compiler folds them into one key.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings {
        
        /// <summary>
        /// Body text of the subscript button's screen tip. The property name and the key string
        /// match by convention only. Renaming the property keeps the lookup working; changing the
        /// literal breaks it for every caller.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text {
            get {
                // The split falls inside a word: "...TextEditor_FontT" + "ools__RibbonToolBar..."
                // folds to "...TextEditor_FontTools__RibbonToolBar...". Check the joined form, not
                // the two halves, when searching for the key in the resource file.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontT" +
                        "ools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title line of the same subscript screen tip as the property above. It is looked up
        /// independently, so a title can exist without its body text or the other way round.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Title {
            get {
                // The key differs from the previous one only in its final segment, "_Title" versus
                // "_Text". A copy-paste slip here would quietly show the body text as the title.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontT" +
                        "ools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the superscript button's screen tip. It is read from the same FontTools
        /// group of keys as the subscript and underline entries.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Text {
            get {
                // The resourceCulture argument is read at call time, not captured when the class
                // is loaded. A culture change between two reads of this property can return two
                // different strings.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontT" +
                        "ools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the superscript screen tip. It pairs with the Text property above under the
        /// same key prefix up to "__ScreenTip".
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontT" +
                        "ools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the underline button's screen tip. This is the last FontTools entry in this
        /// part of the class.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontT" +
                        "ools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the underline screen tip. Like every getter here, it returns whatever GetString
        /// yields, without trimming or a fallback value of its own.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontT" +
                        "ools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the hyperlink button, under the InsertHyperlink group. Unlike the screen tip
        /// keys, this key ends in "__Header" with no ToolTip segment.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__Header {
            get {
                // Here the literal is split after "Insert": "...TextEditor_Insert" +
                // "Hyperlink__HyperlinkBtn__Header" folds to
                // "...TextEditor_InsertHyperlink__HyperlinkBtn__Header".
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Hyperlink__HyperlinkBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the hyperlink button's screen tip. Header, Text and Title are three
        /// separate keys, each of which can be translated or left out on its own.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Hyperlink__HyperlinkBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the hyperlink button's screen tip, completing the three-key set for that
        /// button.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Hyperlink__HyperlinkBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the image button, under the InsertImage group. It follows the same Header,
        /// Text, Title layout as the hyperlink button.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__Header {
            get {
                // The halves "...TextEditor_Insert" + "Image__ImageBtn__Header" join into
                // "...TextEditor_InsertImage__ImageBtn__Header".
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Image__ImageBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the image button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Image__ImageBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the image button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Image__ImageBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the timestamp button, under the InsertTimestamp group. The group name and the
        /// button name differ in case ("Timestamp" versus "TimeStamp"), and both spellings must
        /// appear exactly as written in the key.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__Header {
            get {
                // After folding, the key reads
                // "...TextEditor_InsertTimestamp__TimeStampBtn__Header". Resource keys are
                // case-sensitive unless the resource manager is set to ignore case, so
                // "normalizing" the case here can break the lookup.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Timestamp__TimeStampBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the timestamp button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Timestamp__TimeStampBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the timestamp button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Insert" +
                        "Timestamp__TimeStampBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text of the "None" entry inside a list style data template, rather than text for a
        /// button. Its key has the most segments in this part of the class and is split across
        /// three literals.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__ControlTemplate_Resources__ListStyleStyle__Setter_Value__DataTemplate__Border__Grid__NoneItem__Text {
            get {
                // Three pieces fold into one key: "...TextEditor_Parag" +
                // "raphTools__ControlTemplate_Resources__ListStyleStyle__Setter_Value__DataTemplat"
                // + "e__Border__Grid__NoneItem__Text". The breaks in "Paragraph" and
                // "DataTemplate" are only line wrapping.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__ControlTemplate_Resources__ListStyleStyle__Setter_Value__DataTemplat" +
                        "e__Border__Grid__NoneItem__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the indent button's screen tip. It is the first of the ParagraphTools
        /// ribbon toolbar entries, which all use the
        /// "...ParagraphTools__RibbonToolBar__&lt;Button&gt;__ToolTip__ScreenTip_" prefix.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Text {
            get {
                // Folding joins "...TextEditor_Parag" +
                // "raphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Text" into one key that
                // contains "ParagraphTools".
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the indent button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the center alignment button's screen tip. The four Justify buttons (Center,
        /// Justify, Left, Right) each have their own Text and Title pair.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the center alignment button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the JustifyJustifyBtn screen tip. The doubled "Justify" is part of the key
        /// and must be kept.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the JustifyJustifyBtn screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the left alignment button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the left alignment button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the right alignment button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the right alignment button's screen tip. This closes the four alignment pairs.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the first line spacing menu item. The line spacing menu has seven items, keyed
        /// Header, then Header2 through Header7.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header {
            get {
                // The first item's key has no numeric suffix, while the rest end in 2 to 7. Code
                // that builds these keys from an index has to treat the first item as a special
                // case.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the second line spacing menu item. The trailing 2 only tells the keys apart;
        /// nothing in this getter links it to a position or a value.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the third line spacing menu item.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the fourth line spacing menu item.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the fifth line spacing menu item.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the sixth line spacing menu item.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the seventh and last line spacing menu item. Adding an eighth item needs both
        /// a new resource entry and a new property; neither is derived from the other.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__Header7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body for a line spacing menu item. The Text keys run unsuffixed, then 2 to 7,
        /// giving seven entries, the same count as the Header keys.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text {
            get {
                // Note that this key contains "__MenuItem__ToolTip", which is what separates it
                // from the toolbar-level line spacing tip further down.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body with suffix 2 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body with suffix 3 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body with suffix 4 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body with suffix 5 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body with suffix 6 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body with suffix 7, the last of the seven Text keys.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title for a line spacing menu item. Titles use the same scheme: unsuffixed,
        /// then Title2 to Title7.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title {
            get {
                // This differs from the Text key above only in the last segment, so the two are
                // easy to swap when editing by hand.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title with suffix 2 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title with suffix 3 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title with suffix 4 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title with suffix 5 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title with suffix 6 among the line spacing menu items.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title with suffix 7. This ends the seven Header, Text and Title triples for
        /// the line spacing menu.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip body for the line spacing control itself. It has no MenuItem segment, so it
        /// stays separate from the seven per-item tips.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Text {
            get {
                // After folding, the key ends in
                // "...RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Text". Dropping or adding
                // "__MenuItem" would point the lookup at a different key.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen tip title for the line spacing control itself.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the ordered list button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the ordered list button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the outdent button's screen tip. It mirrors the indent pair higher up in
        /// the file.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the outdent button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the unordered list button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the unordered list button's screen tip. This is the last ParagraphTools entry.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Parag" +
                        "raphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the paste button, under the Paste group.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__Header {
            get {
                // This split comes between the two underscores of "__": "...TextEditor_Paste_" +
                // "_PasteBtn__Header" folds to "...TextEditor_Paste__PasteBtn__Header". Removing
                // one underscore while rewrapping would change the key.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the first paste menu item. The paste menu has two items, keyed Header and
        /// Header2.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the second paste menu item.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip of the first paste menu item. This is a plain "__ToolTip" key with no
        /// ScreenTip_Text or ScreenTip_Title split, unlike the ribbon buttons.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip of the second paste menu item. It pairs with Header2 by suffix.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the paste button's own screen tip, as distinct from the menu item tooltips
        /// above.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the paste button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste_" +
                        "_PasteBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the print button, under the Print group. The key is split at the same "_" +
        /// "_" boundary as the paste keys.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print_" +
                        "_PrintBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the print button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print_" +
                        "_PrintBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the print button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print_" +
                        "_PrintBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the redo button. In this key the control segment is the generic "Button"
        /// rather than a name ending in "Btn".
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo_" +
                        "_Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extra screen tip text for the redo button, stored under a DisableReason key. No other
        /// button in this part of the class has one.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_DisableReason {
            get {
                // This folds to "...TextEditor_Redo__Button__ToolTip__ScreenTip_DisableReason". It
                // is a separate key, so it can be translated without touching the Text and Title
                // entries.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo_" +
                        "_Button__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text of the redo button's screen tip.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo_" +
                        "_Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the redo button's screen tip. It is the last property in this part of the class
        /// and follows the same lookup as all the others.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo_" +
                        "_Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
    }
}
