namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_pt {
        
        public static string XMLReportGenerator__WriteMatrixHeader3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteMatrixSummary__sumTerm {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixSummary__sumTerm", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteRelevanceMetric {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetric", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteRelevanceMetric2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetric2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteRelevanceMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetrics__sheet", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteSemanticDomainIdentification {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainIdentification", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteSemanticDomainIdentification2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainIdentification2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteSemanticDomainMetrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteSemanticDomainMetrics2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics2", resourceCulture);
            }
        }
    }
}
