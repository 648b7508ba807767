namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_es {
        
        public static string XMLReportGenerator__WriteMatrixHeader3 => ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader3", resourceCulture);
        
        public static string XMLReportGenerator__WriteMatrixSummary__sumTerm => ResourceManager.GetString("XMLReportGenerator__WriteMatrixSummary__sumTerm", resourceCulture);
        
        public static string XMLReportGenerator__WriteRelevanceMetric => ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetric", resourceCulture);
        
        public static string XMLReportGenerator__WriteRelevanceMetric2 => ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetric2", resourceCulture);
        
        public static string XMLReportGenerator__WriteRelevanceMetrics__sheet => ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetrics__sheet", resourceCulture);
        
        public static string XMLReportGenerator__WriteSemanticDomainIdentification => ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainIdentification", resourceCulture);
        
        public static string XMLReportGenerator__WriteSemanticDomainIdentification2 => ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainIdentification2", resourceCulture);
        
        public static string XMLReportGenerator__WriteSemanticDomainMetrics => ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics", resourceCulture);
        
        public static string XMLReportGenerator__WriteSemanticDomainMetrics2 => ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics2", resourceCulture);
    }
}
