namespace RENVETIX.ElsaTia.UI.I18N.I18N {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: the base
    ///   language of UiStrings_de, UiStrings_es and the other cultures beside it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.UI.I18N.I18N.UiStrings", typeof(UiStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string FlowDocumentDestination__SetToolTip__ctor_Run {
            get {
                return ResourceManager.GetString("FlowDocumentDestination__SetToolTip__ctor_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a file.
        /// </summary>
        public static string GetOpenFileNameService__SetDefaults__parameters_DialogTitle {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files (*.*)|*.*.
        /// </summary>
        public static string GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The requested file path is too long and cannot be loaded into ElsaTia..
        /// </summary>
        public static string GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage", resourceCulture);
            }
        }
    }
}
