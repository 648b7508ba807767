namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    using System;
    
    
    public partial class XamlStrings_ts {
        
        /// <summary>
        ///   Looks up a localized string similar to Subscript.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Superscript.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SuperscriptBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Underline.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__UnderlineBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Insert Hyperlink....
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a hyperlink to the main text or to a note.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Hyperlink.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertHyperlink__HyperlinkBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Insert Image File....
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert an image file from your computer.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Image File.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertImage__ImageBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Stamp.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a time stamp at the end of a paragraph in a note for time-referenced documents.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Time Stamp.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_InsertTimestamp__TimeStampBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__ControlTemplate_Resources__ListStyleStyle__Setter_Value__DataTemplate__Border__Grid__NoneItem__Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__ControlTemplate_Resources__ListStyleStyle__Setter_Value__DataTemplate__Border__Grid__NoneItem__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move the text to the right.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indent.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__IndentBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center the selected text between the left and right margins.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyCenterBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justify the selected text such that it is aligned to both the left and right document margins. This adds extra space between words as needed.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justify.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyJustifyBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the selected text with a single, vertical margin.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Left.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyLeftBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Right.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__JustifyRightBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.25.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.5.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 2.0.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2.5.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3.0.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3.5.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__Header7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s twice as high as a blank line.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s one quarter higher than the default.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s half again as high as a blank line.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s twice as high as the default.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s two and a half times as high as a blank line.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s three times as high as a blank line.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between each line of text to the amount that&apos;s three and a half times as high as a blank line.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Text7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.5 Lines.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space 1.25.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space 1.5.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space 2.0.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space 2.5.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space 3.0.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space 3.5.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__MenuItem__ToolTip__ScreenTip_Title7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the space between lines for the current paragraph, the selected paragraphs, or the new paragraphs.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Spacing.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__LineSpacing__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a numbered list.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a numbered list.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OrderedListBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move text to the left.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Un-indent.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__OutdentBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert an unordered list.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bullets.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_ParagraphTools__RibbonToolBar__UnorderedListBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste from My Word Documents.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste from My Word Documents....
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Format as You Type.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste contents of a complete Microsoft Word, OpenOffice, or Rich Text Format document from my computer.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable styling of a note or main text while typing, e.g. pasting numbered list from MS Word or typing &quot;#&quot;.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste from Word.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste from Word.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Paste__PasteBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print the contents of the main text or notes.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Print__PrintBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo the last undone action. You can repeat this command..
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Redo__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__Header", resourceCulture);
            }
        }
    }
}
