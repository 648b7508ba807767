namespace RENVETIX.ElsaTia.ApplicationModules.Tools.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.1.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool QuotationReaderComment {
            get {
                return ((bool)(this["QuotationReaderComment"]));
            }
            set {
                this["QuotationReaderComment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool QuotationReaderMargin {
            get {
                return ((bool)(this["QuotationReaderMargin"]));
            }
            set {
                this["QuotationReaderMargin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Small")]
        public string QuotationReaderItemSize {
            get {
                return ((string)(this["QuotationReaderItemSize"]));
            }
            set {
                this["QuotationReaderItemSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public string ConceptsQuotationReaderMargin {
            get {
                return ((string)(this["ConceptsQuotationReaderMargin"]));
            }
            set {
                this["ConceptsQuotationReaderMargin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public string ConceptsQuotationReaderComment {
            get {
                return ((string)(this["ConceptsQuotationReaderComment"]));
            }
            set {
                this["ConceptsQuotationReaderComment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Small")]
        public string ConceptsQuotationReaderItemSize {
            get {
                return ((string)(this["ConceptsQuotationReaderItemSize"]));
            }
            set {
                this["ConceptsQuotationReaderItemSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public string OpinionMiningQuotationReaderMargin {
            get {
                return ((string)(this["OpinionMiningQuotationReaderMargin"]));
            }
            set {
                this["OpinionMiningQuotationReaderMargin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public string OpinionMiningQuotationReaderComment {
            get {
                return ((string)(this["OpinionMiningQuotationReaderComment"]));
            }
            set {
                this["OpinionMiningQuotationReaderComment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Small")]
        public string OpinionMiningQuotationReaderItemSize {
            get {
                return ((string)(this["OpinionMiningQuotationReaderItemSize"]));
            }
            set {
                this["OpinionMiningQuotationReaderItemSize"] = value;
            }
        }
    }
}
