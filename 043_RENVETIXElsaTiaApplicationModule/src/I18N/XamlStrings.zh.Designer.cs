namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.I18N {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class XamlStrings_zh {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_zh() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.I18N.XamlStrings." +
                            "zh", typeof(XamlStrings_zh).Assembly);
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
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference10 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference10", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference11", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference12", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference13", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference14", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference4", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference5", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference6", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference7", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference8", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPr" +
                        "eference9", resourceCulture);
            }
        }
        
        internal static string AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBi" +
                        "nding", resourceCulture);
            }
        }
        
        internal static string AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid {
            get {
                return ResourceManager.GetString("AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid", resourceCulture);
            }
        }
        
        internal static string Generic__MultiMediaStatusBar__StatusBarItem__TextBlock {
            get {
                return ResourceManager.GetString("Generic__MultiMediaStatusBar__StatusBarItem__TextBlock", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem2", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem3", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem4", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem5", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem6", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem7", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem8", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem9 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Mai" +
                        "nGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem9", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PA" +
                        "RT_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Tex" +
                        "t__MultiBinding", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_AutoScrollMargin__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_QuotationFromBookmark__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_SetBookmark__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Title", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableText {
            get {
                return ResourceManager.GetString("MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_Unavail" +
                        "ableText", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__Spl" +
                        "itButton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin_" +
                        "_CheckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__B" +
                        "utton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Butt" +
                        "on", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__FastBack", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__FastForward", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__PlayPause__Button_Style__Setter", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__SkipBack", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__SkipForward", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__Stop {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls_" +
                        "_RibbonToolBar__Stop", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__Spli" +
                        "tButton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookm" +
                        "ark__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Butto" +
                        "n", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__" +
                        "CheckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__" +
                        "CheckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio_" +
                        "_CheckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo_" +
                        "_CheckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Butto" +
                        "n", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientatio" +
                        "n__DropDownButton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientatio" +
                        "n__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button" +
                        "_Button_Style_Style", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style_Style_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button" +
                        "_Button_Style_Style_Style_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDo" +
                        "wnButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger" +
                        "", resourceCulture);
            }
        }
        
        internal static string VideoDocumentRibbonTabs__RibbonTabsCollection__Document__VideoAnalysis {
            get {
                return ResourceManager.GetString("VideoDocumentRibbonTabs__RibbonTabsCollection__Document__VideoAnalysis", resourceCulture);
            }
        }
    }
}
