namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.I18N {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class XamlStrings_de {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal XamlStrings_de() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.I18N.XamlStrings.de", typeof(XamlStrings_de).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button", resourceCulture);
            }
        }
        
        internal static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTi" +
                        "p__ScreenTip", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Bu" +
                        "tton_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Gallery_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton__Gallery_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Gallery_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton__Gallery_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Gallery_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton__Gallery_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton__Header", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton__MenuItem__Header", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__" +
                        "SplitButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__T" +
                        "oggleButton__Header", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__To" +
                        "ggleButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__To" +
                        "ggleButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button__Head" +
                        "er", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTi" +
                        "p__ScreenTip__Text", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTi" +
                        "p__ScreenTip__Title", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button__Head" +
                        "er", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_ToolTi" +
                        "p__ScreenTip__Text", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_ToolTi" +
                        "p__ScreenTip__Title", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__Toggle" +
                        "Button__Header", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__Toggle" +
                        "Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__Toggle" +
                        "Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        internal static string TextDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header", resourceCulture);
            }
        }
    }
}
