namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {

        public static string WordViewModel__Word_contains_invalid_characters {
            get {
                return ResourceManager.GetString("WordViewModel__Word_contains_invalid_characters", resourceCulture);
            }
        }

        public static string WorkSheet__Sheet {
            get {
                return ResourceManager.GetString("WorkSheet__Sheet", resourceCulture);
            }
        }

        public static string XMLCodeListExportGenerator__Code_Group_〳0〵 {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__Code_Group_〳0〵", resourceCulture);
            }
        }
        public static string XMLExportGenerator__〳Percent〵_Coverage_within_the_selected_documents {
            get {
                return ResourceManager.GetString("XMLExportGenerator__〳Percent〵_Coverage_within_the_selected_documents", resourceCulture);
            }
        }

        public static string XMLExportGenerator__ATLASti_〳Hyphen〵_Intercoder_Agreement {
            get {
                return ResourceManager.GetString("XMLExportGenerator__ATLASti_〳Hyphen〵_Intercoder_Agreement", resourceCulture);
            }
        }

        public static string XMLExportGenerator__Legend {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Legend", resourceCulture);
            }
        }

        public static string XMLExportGenerator__Not_Calculated {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Not_Calculated", resourceCulture);
            }
        }

        public static string XMLExportGenerator__Number_of_times_the_code_has_been_applied {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Number_of_times_the_code_has_been_applied", resourceCulture);
            }
        }
        public static string XMLExportGenerator__Number_of_units〳Asterisk〵_the_code_has_been_applied {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Number_of_units〳Asterisk〵_the_code_has_been_applied", resourceCulture);
            }
        }

        public static string XMLExportGenerator__Reliability_Coefficient {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Reliability_Coefficient", resourceCulture);
            }
        }
        public static string XMLExportGenerator__Total_number_of_units〳Asterisk〵_across_all_selected_documents {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Total_number_of_units〳Asterisk〵_across_all_selected_documents", resourceCulture);
            }
        }

        public static string XMLReportGenerator__〳Percent〵_Expected_Agreement_Disagreement {
            get {
                return ResourceManager.GetString("XMLReportGenerator__〳Percent〵_Expected_Agreement_Disagreement", resourceCulture);
            }
        }

        public static string XMLReportGenerator__〳Percent〵_Observed_Agreement_Disagreement {
            get {
                return ResourceManager.GetString("XMLReportGenerator__〳Percent〵_Observed_Agreement_Disagreement", resourceCulture);
            }
        }

        public static string XMLReportGenerator__〳Percent〵_Perfect_Agreement {
            get {
                return ResourceManager.GetString("XMLReportGenerator__〳Percent〵_Perfect_Agreement", resourceCulture);
            }
        }
        public static string XMLReportGenerator__100〳Percent〵_〳Equals〵_〳0〵_document_units {
            get {
                return ResourceManager.GetString("XMLReportGenerator__100〳Percent〵_〳Equals〵_〳0〵_document_units", resourceCulture);
            }
        }
        public static string XMLReportGenerator__All_Semantic_Domain_Metrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__All_Semantic_Domain_Metrics", resourceCulture);
            }
        }
        public static string XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Su_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Su_〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Coding_〳ParenOpen〵csu_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Coding_〳ParenOpen〵csu_〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Coding_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Coding_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Identification_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Identification_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Identification_〳ParenOpen〵〳ParenOpen〵s〳ParenClose〵u_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Identification_〳ParenOpen〵〳ParenOpen〵s〳ParenClose〵u_〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Relevance_〳ParenOpen〵_cu_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Relevance_〳ParenOpen〵_cu_〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Relevance_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Relevance_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        public static string XMLReportGenerator__Relevance_Metrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Relevance_Metrics", resourceCulture);
            }
        }
        public static string XMLReportGenerator2__Agreement_Metric {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__Agreement_Metric", resourceCulture);
            }
        }
    }
}
