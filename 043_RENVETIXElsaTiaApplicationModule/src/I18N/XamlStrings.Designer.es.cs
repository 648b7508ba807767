/*
 * Exposes localized interface strings for the multimedia document viewer as static read-only
 * properties, all served by one shared ResourceManager for the resource base name ending in ".es".
 * The first property read builds that manager from the assembly holding this class and caches it
 * in a static field, so every later lookup reuses it. An optional static culture, null unless
 * assigned, is passed to each lookup, so a single assignment changes the culture for every
 * property and every thread afterwards. No property keeps its string: each read asks the manager
 * again with the current culture.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.I18N {
    /// <summary>
    /// These attributes affect only tooling and the debugger: DebuggerNonUserCode makes the
    /// debugger step over these members under Just My Code, and none of them changes what the
    /// lookups return.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class XamlStrings_es {
        
        /// <summary>
        /// Cached manager, null until the ResourceManager getter first runs. Nothing in this class
        /// resets it, so after that first read every property shares this one instance and the
        /// resource sets it has already loaded.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetString call. While it is null, GetString uses the calling
        /// thread's CurrentUICulture at the moment of each lookup, so two threads with different UI
        /// cultures can get different text from the same property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The class has only static members, so no lookup needs an instance. The attribute
        /// silences the analyzer rule about private code that is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_es() {
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from ordinary completion lists, but it can
        /// still be called. Callers can use the manager directly to read a key that has no
        /// property, or to call GetObject or GetStream.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation: the first read finds the field null and builds the manager, and
                // later reads go straight to the return. There is no lock, so two threads that
                // read it first at the same time may each build a manager. The field then keeps
                // whichever assignment runs last, and both instances read the same resource base
                // name.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The two literals join at compile time to the base name
                    // "...I18N.XamlStrings.es". ResourceManager looks for a manifest resource with
                    // that name plus ".resources" in this type's assembly, and in satellite
                    // assemblies for more specific cultures. If no such resource exists, this
                    // constructor still succeeds, and the failure appears as a
                    // MissingManifestResourceException on the first GetString call.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.I18N.XamlStrings" +
                            ".es", typeof(XamlStrings_es).Assembly);
                    // The field is written only after the constructor returns, so if construction
                    // throws, the field stays null and the next read tries again.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// The backing field is static, so setting Culture changes lookups for every property here
        /// and for all threads at once. Setting it back to null returns to per-thread
        /// CurrentUICulture behaviour.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Any CultureInfo is accepted without checks. InvariantCulture makes the manager
                // read only the neutral resources of the base name and skip every satellite.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every string property below has the same shape: its getter passes a fixed key and the
        /// shared culture to GetString, and returns the result unchanged. If the key is absent from
        /// every resource set on the culture fallback chain, GetString returns null instead of
        /// throwing, so callers can receive null.
        /// </summary>
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences {
            get {
                // Nothing is cached per property, so each read is a fresh lookup. After a
                // culture's resource set has been loaded once, the manager serves later reads for
                // that culture from its own cache.
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys are split across literals only to keep lines short, and C# folds constant
        /// string concatenation into one constant. For example,
        /// "...MultimediaPreferences__CheckBoxPrefere" + "nce" becomes
        /// "...MultimediaPreferences__CheckBoxPreference", which is the property name itself.
        /// </summary>
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric suffix is part of the key text, not an index, and the unsuffixed
        /// CheckBoxPreference key is a separate entry. Nothing here loops over the numbered keys,
        /// so adding another number needs only a resource entry and a property of the same shape.
        /// </summary>
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference10 {
            get {
                // Worked example of a split key: "CheckBoxPrefere" + "nce10" gives
                // "CheckBoxPreference10". If an edit makes the pieces no longer join to the exact
                // resource key, GetString finds nothing and returns null. ResourceManager compares
                // keys case-sensitively unless its IgnoreCase property is set, and nothing here
                // sets it.
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce10", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce11", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce12", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce13", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce14", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the string literal in the getter, not the property name. Renaming the
        /// property alone keeps the lookup working, but changing only the literal breaks it unless
        /// the resource entry is renamed to match.
        /// </summary>
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce4", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce5", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce6", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce7", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce8", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPrefere" +
                        "nce9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text as it is. Any placeholders the text holds for a
        /// multi-value binding are filled wherever the caller uses the string, not here.
        /// </summary>
        internal static string AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBindi" +
                        "ng", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key separates its segments with single underscores, while the key just above uses
        /// doubles. Lookup matches the literal exactly, so each key's separator style must be kept
        /// as written.
        /// </summary>
        internal static string AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid {
            get {
                return ResourceManager.GetString("AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys that share a long prefix, such as this status bar key and the two further down, are
        /// unrelated entries with no link between their values.
        /// </summary>
        internal static string Generic__MultiMediaStatusBar__StatusBarItem__TextBlock {
            get {
                return ResourceManager.GetString("Generic__MultiMediaStatusBar__StatusBarItem__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The nine MenuItem keys differ only by a trailing digit, and the first has none. Which
        /// menu entry each one labels is decided by the code that reads it, not by this class.
        /// </summary>
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem {
            get {
                // The first literal stops mid-word at "PART_MainGri" and the second resumes with
                // "d__"; where the break falls has no effect, because the joined constant is the
                // full key.
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem2", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem3", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem4", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem5", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem6", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem7", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem8", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem9 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGri" +
                        "d__PART_ContentContainer__Grid_ContextMenu__MenuItem9", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is built from three literals. All three fold into one constant at compile time,
        /// so the lookup is the same as for a short key.
        /// </summary>
        internal static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PART_M" +
                        "ainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Text__M" +
                        "ultiBinding", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem and StatusBarItem2 are two separate keys. A third would need both a new
        /// resource entry and a new property in this same shape.
        /// </summary>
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
        
        /// <summary>
        /// Help screen tips mostly come as a Text key and a Title key. They are two independent
        /// lookups, so one can be present while the other returns null.
        /// </summary>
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
        
        /// <summary>
        /// DisableReason is a third string beside this screen tip's Title and Text. It is looked up
        /// like any other key, and nothing in this class decides when it is shown.
        /// </summary>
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
        
        /// <summary>
        /// This Text key uses double underscores, while the matching Title key further down uses
        /// single ones. The two properties sit apart for that reason, and each must keep its exact
        /// literal for the lookup to succeed.
        /// </summary>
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
        
        /// <summary>
        /// From here the Help keys use single underscores throughout. They are read the same way as
        /// the double-underscore ones above, and only the exact literal distinguishes them.
        /// </summary>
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
        
        /// <summary>
        /// The Title for the audio zoomline sits here under a single-underscore key, while its Text
        /// is the double-underscore key earlier. Pairing the two is left to the caller.
        /// </summary>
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
        
        /// <summary>
        /// The value depends on Culture at the moment of the read. A caller that stores the
        /// returned string keeps the old text after Culture or the thread's UI culture changes,
        /// until it reads the property again.
        /// </summary>
        internal static string MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableText {
            get {
                return ResourceManager.GetString("MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableT" +
                        "ext", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this again after a culture change picks up text for the new culture when that
        /// culture, or a parent on its fallback chain, supplies the key. Otherwise it falls back to
        /// the neutral resources of the base name.
        /// </summary>
        internal static string MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup, RibbonGroup2 and RibbonGroup3 are three distinct keys, and the digits are
        /// part of the key text only.
        /// </summary>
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
        
        /// <summary>
        /// The ribbon template labels that follow use one key per control, with the control kind
        /// (Button, CheckBox, SplitButton, DropDownButton) at the end of the key text.
        /// </summary>
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitBu" +
                        "tton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Butto" +
                        "n", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button", resourceCulture);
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
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__FastBack", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__FastForward", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PlayPause control has two keys: this one for the base style setter and the next for
        /// a data trigger setter. This class returns each on its own and knows nothing of the
        /// trigger's condition.
        /// </summary>
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__PlayPause__Button_Style__Setter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property does not depend on the one above. Each lookup stands alone, so a
        /// missing entry for one leaves the other unaffected.
        /// </summary>
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__SkipBack", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__SkipForward", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__Stop {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__Stop", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitBu" +
                        "tton", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark" +
                        "__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__D" +
                        "ropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split falls between "__D" and "ropDownButton"; the pieces join into the full key,
        /// which must match the resource entry character for character.
        /// </summary>
        internal static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__D" +
                        "ropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last group of template keys again uses single underscores. They go through the same
        /// shared manager and culture as every other property.
        /// </summary>
        internal static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_But" +
                        "ton_Style_Style", resourceCulture);
            }
        }
        
        internal static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style_Style_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_But" +
                        "ton_Style_Style_Style_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest single-underscore key is split over two literals. As everywhere here, the
        /// folded constant is the whole key, and an edit to either piece changes which entry is
        /// found.
        /// </summary>
        internal static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownBut" +
                        "ton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a property after this one needs only the same getter shape and a matching entry
        /// in the ".es" resource base name. Nothing else in this class has to be registered or
        /// updated.
        /// </summary>
        internal static string VideoDocumentRibbonTabs__RibbonTabsCollection__Document__VideoAnalysis {
            get {
                return ResourceManager.GetString("VideoDocumentRibbonTabs__RibbonTabsCollection__Document__VideoAnalysis", resourceCulture);
            }
        }
    }
}
