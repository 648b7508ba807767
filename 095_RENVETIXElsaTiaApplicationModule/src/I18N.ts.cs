/*
 * Exposes localized report text as static read-only properties, each of which looks up one
 * resource string by a fixed key on every read. Every getter passes that key and resourceCulture
 * to ResourceManager.GetString, so the text comes from whatever resource set and culture those
 * members supply. Nothing is cached here, and reading a property has no side effects.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_ts {

        public static string XMLReportGenerator__WriteLegend2 {
            get {
                // The key literal must match an entry in the resource file exactly. Renaming the
                // property alone changes nothing, but changing the literal without the resource
                // entry makes GetString return null.
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered variants such as 2 and 3 are separate keys with separate texts, not formats
        /// of one another.
        /// </summary>
        public static string XMLReportGenerator__WriteMatrixHeader {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteMatrixHeader2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteMatrixHeader3 {
            // If resourceCulture is null, GetString uses the current UI culture and falls back
            // through parent cultures to the neutral resources.
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteMatrixSummary__sumTerm {
            get {
                // A double underscore in the key is part of the literal name and is passed
                // unchanged.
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
                // A missing key here yields null rather than an exception, so callers receive null
                // text.
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics2", resourceCulture);
            }
        }
    }
}
