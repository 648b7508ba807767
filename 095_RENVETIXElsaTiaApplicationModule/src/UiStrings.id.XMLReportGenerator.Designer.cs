namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_id {
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Kami adalah metrik relevansi agregat yang ada di dalam referensi dan antara domain semantik (1 = korelasi kuat; 0 = tidak ada korelasi).
        /// </summary>
        public static string XMLReportGenerator__WriteLegend2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Frekuensi Kutipan.
        /// </summary>
        public static string XMLReportGenerator__WriteMatrixHeader {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Matriks Kutipan-Semantik.
        /// </summary>
        public static string XMLReportGenerator__WriteMatrixHeader2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Data pada jenis sitasi dianggap non-definitif karena adanya kode multi label.
        /// </summary>
        public static string XMLReportGenerator__WriteMatrixHeader3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Total .
        /// </summary>
        public static string XMLReportGenerator__WriteMatrixSummary__sumTerm {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixSummary__sumTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Metrik Relevansi.
        /// </summary>
        public static string XMLReportGenerator__WriteRelevanceMetric {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Referensi mengacu pada kutipan.
        /// </summary>
        public static string XMLReportGenerator__WriteRelevanceMetric2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetric2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Metrik Relevansi.
        /// </summary>
        public static string XMLReportGenerator__WriteRelevanceMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetrics__sheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Proses ini bertujuan untuk mengukur kedekatan uraian kode dengan wacana yang dikutip.
        /// </summary>
        public static string XMLReportGenerator__WriteSemanticDomainIdentification {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainIdentification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Ketentuan serupa antara uraian kode dan teks yang dikutip dianggap sebagai indikator yang baik dan merupakan dasar identifikasi domain semantik..
        /// </summary>
        public static string XMLReportGenerator__WriteSemanticDomainIdentification2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainIdentification2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Metrik Domain Semantik.
        /// </summary>
        public static string XMLReportGenerator__WriteSemanticDomainMetrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mencari string yang dilokalkan yang mirip dengan Domain semantik adalah kelompok konsep yang berkaitan erat..
        /// </summary>
        public static string XMLReportGenerator__WriteSemanticDomainMetrics2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics2", resourceCulture);
            }
        }
    }
}
