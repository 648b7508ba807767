#pragma warning disable 1591

namespace RENVETIX.ElsaTia.BusinessFramework.Text.I18N {
    
    
    /// <summary>
    ///This file is auto-generated from UiStrings.zh.resx and gives you localized accessors for the zh language
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class UiStrings_zh {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_zh() {
        }
        
        /// <summary>
        ///Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.BusinessFramework.Text.I18N.UiStrings.zh", typeof(UiStrings_zh).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string CheckTextFileQuality__Process {
            get {
                return ResourceManager.GetString("CheckTextFileQuality__Process", resourceCulture);
            }
        }
        
        internal static string CheckTranscriptTextFileQuality__Process {
            get {
                return ResourceManager.GetString("CheckTranscriptTextFileQuality__Process", resourceCulture);
            }
        }
        
        internal static string ConversionService__Convert__result {
            get {
                return ResourceManager.GetString("ConversionService__Convert__result", resourceCulture);
            }
        }
        
        internal static string ConversionService__Convert__result2 {
            get {
                return ResourceManager.GetString("ConversionService__Convert__result2", resourceCulture);
            }
        }
        
        internal static string ConversionService__Convert__result3 {
            get {
                return ResourceManager.GetString("ConversionService__Convert__result3", resourceCulture);
            }
        }
        
        internal static string ConversionService__Convert__result4 {
            get {
                return ResourceManager.GetString("ConversionService__Convert__result4", resourceCulture);
            }
        }
        
        internal static string ConversionService__Convert__result5 {
            get {
                return ResourceManager.GetString("ConversionService__Convert__result5", resourceCulture);
            }
        }
        
        internal static string ConversionService__Convert__result6 {
            get {
                return ResourceManager.GetString("ConversionService__Convert__result6", resourceCulture);
            }
        }
        
        internal static string ConversionService__ConvertText {
            get {
                return ResourceManager.GetString("ConversionService__ConvertText", resourceCulture);
            }
        }
        
        internal static string ConvertTextFilesStep__Process {
            get {
                return ResourceManager.GetString("ConvertTextFilesStep__Process", resourceCulture);
            }
        }
        
        internal static string ConvertTranscriptFileStep__Convert {
            get {
                return ResourceManager.GetString("ConvertTranscriptFileStep__Convert", resourceCulture);
            }
        }
        
        internal static string ConvertTranscriptFileStep__Convert3 {
            get {
                return ResourceManager.GetString("ConvertTranscriptFileStep__Convert3", resourceCulture);
            }
        }
        
        internal static string ConvertTranscriptFileStep__Process {
            get {
                return ResourceManager.GetString("ConvertTranscriptFileStep__Process", resourceCulture);
            }
        }
        
        internal static string CreateSurveyDocumentStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateSurveyDocumentStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string GetSupportedTextFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedTextFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
