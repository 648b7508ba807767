namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Properties {
    
    
    /// <summary>
    /// The user settings of the managers: how the quotation reader shows its margin, comment area
    /// and items, once for the reader window and once for the reader in the navigation area.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuotationReaderComment {
            get {
                return ((bool)(this["QuotationReaderComment"]));
            }
            set {
                this["QuotationReaderComment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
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
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double QuotationReaderCommentAreaHeight {
            get {
                return ((double)(this["QuotationReaderCommentAreaHeight"]));
            }
            set {
                this["QuotationReaderCommentAreaHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NavigationQuotationReaderMargin {
            get {
                return ((bool)(this["NavigationQuotationReaderMargin"]));
            }
            set {
                this["NavigationQuotationReaderMargin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NavigationQuotationReaderComment {
            get {
                return ((bool)(this["NavigationQuotationReaderComment"]));
            }
            set {
                this["NavigationQuotationReaderComment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Small")]
        public string NavigationQuotationReaderItemSize {
            get {
                return ((string)(this["NavigationQuotationReaderItemSize"]));
            }
            set {
                this["NavigationQuotationReaderItemSize"] = value;
            }
        }
    }
}
