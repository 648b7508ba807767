namespace RENVETIX.ElsaTia.UI.Properties {
    
    
    /// <summary>
    /// The user settings of the UI part.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Whether the settings of a previous installation are still to be carried over.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }
        
        /// <summary>
        /// Whether the margin shows the overview annotations.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MarginOverviewAnnotationCategoryIsVisible {
            get {
                return ((bool)(this["MarginOverviewAnnotationCategoryIsVisible"]));
            }
            set {
                this["MarginOverviewAnnotationCategoryIsVisible"] = value;
            }
        }
        
        /// <summary>
        /// Whether the margin shows the density annotations.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MarginDensityAnnotationCategoryIsVisible {
            get {
                return ((bool)(this["MarginDensityAnnotationCategoryIsVisible"]));
            }
            set {
                this["MarginDensityAnnotationCategoryIsVisible"] = value;
            }
        }
        
        /// <summary>
        /// Whether the margin shows the full annotations.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MarginFullAnnotationCategoryIsVisible {
            get {
                return ((bool)(this["MarginFullAnnotationCategoryIsVisible"]));
            }
            set {
                this["MarginFullAnnotationCategoryIsVisible"] = value;
            }
        }
        
        /// <summary>
        /// Whether codings created by AI are marked in the margin.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MarginShowAiIndicator {
            get {
                return ((bool)(this["MarginShowAiIndicator"]));
            }
            set {
                this["MarginShowAiIndicator"] = value;
            }
        }
    }
}
