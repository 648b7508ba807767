namespace RENVETIX.ElsaTia.I18N {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class UiStrings_zh {

        /// <summary>
        ///   查找类似 词
        ///包含无效字符 的本地化字符串。
        /// </summary>
        public static string WordViewModel__Word_contains_invalid_characters {
            get {
                return ResourceManager.GetString("WordViewModel__Word_contains_invalid_characters", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 工作表{0} 的本地化字符串。
        /// </summary>
        public static string WorkSheet__Sheet {
            get {
                return ResourceManager.GetString("WorkSheet__Sheet", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 编码组 &quot;{0}&quot; 的本地化字符串。
        /// </summary>
        public static string XMLCodeListExportGenerator__Code_Group_〳0〵 {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__Code_Group_〳0〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 &lt;百分比&gt;覆盖选定文档 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__〳Percent〵_Coverage_within_the_selected_documents {
            get {
                return ResourceManager.GetString("XMLExportGenerator__〳Percent〵_Coverage_within_the_selected_documents", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 ATLAS.ti 编码者间一致性 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__ElsaTia_〳Hyphen〵_Intercoder_Agreement {
            get {
                return ResourceManager.GetString("XMLExportGenerator__ElsaTia_〳Hyphen〵_Intercoder_Agreement", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 图例 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__Legend {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Legend", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 未计算 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__Not_Calculated {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Not_Calculated", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 编码应用次数（对于代码共现和编码者，编码应用次数是指代码被应用的次数） 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__Number_of_times_the_code_has_been_applied {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Number_of_times_the_code_has_been_applied", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 应用该代码的单位数&lt;星号&gt;（对于代码共现和编码者间，每个单位是指代码被应用次数大于 1的任何编码，也可以说，不会被考虑）。 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__Number_of_units〳Asterisk〵_the_code_has_been_applied {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Number_of_units〳Asterisk〵_the_code_has_been_applied", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 一致性系数 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__Reliability_Coefficient {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Reliability_Coefficient", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 所有选定文档中的文档单位总数 &lt;星号&gt;(不一定，但往往与主编码单位相同)。 的本地化字符串。
        /// </summary>
        public static string XMLExportGenerator__Total_number_of_units〳Asterisk〵_across_all_selected_documents {
            get {
                return ResourceManager.GetString("XMLExportGenerator__Total_number_of_units〳Asterisk〵_across_all_selected_documents", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 &lt;百分比&gt;预期的一致性/不一致性 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__〳Percent〵_Expected_Agreement_Disagreement {
            get {
                return ResourceManager.GetString("XMLReportGenerator__〳Percent〵_Expected_Agreement_Disagreement", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 &lt;百分比&gt;观察到的一致性/不一致性 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__〳Percent〵_Observed_Agreement_Disagreement {
            get {
                return ResourceManager.GetString("XMLReportGenerator__〳Percent〵_Observed_Agreement_Disagreement", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 &lt;百分比&gt;完全一致 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__〳Percent〵_Perfect_Agreement {
            get {
                return ResourceManager.GetString("XMLReportGenerator__〳Percent〵_Perfect_Agreement", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 &lt;百分比&gt;100 &lt;等于&gt; &lt;第0个&gt;个文档单位 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__100〳Percent〵_〳Equals〵_〳0〵_document_units {
            get {
                return ResourceManager.GetString("XMLReportGenerator__100〳Percent〵_〳Equals〵_〳0〵_document_units", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 所有语义领域的指标 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__All_Semantic_Domain_Metrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__All_Semantic_Domain_Metrics", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 所有语义领域 &lt;括号开&gt;Holsti&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 所有语义领域 &lt;括号开&gt;Su&lt;下划线&gt;&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Su_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Su_〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 编码&lt;括号开&gt;csu&lt;下划线&gt;&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Coding_〳ParenOpen〵csu_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Coding_〳ParenOpen〵csu_〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 编码&lt;括号开&gt;Holsti&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Coding_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Coding_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 标识&lt;括号开&gt;Holsti&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Identification_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Identification_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 标识&lt;括号开&gt;&lt;括号开&gt;s&lt;位置&gt;&lt;括号关&gt;u&lt;下划线&gt;&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Identification_〳ParenOpen〵〳ParenOpen〵s〳ParenClose〵u_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Identification_〳ParenOpen〵〳ParenOpen〵s〳ParenClose〵u_〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 相关性&lt;括号开&gt;&lt;下划线&gt;cu&lt;下划线&gt;&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Relevance_〳ParenOpen〵_cu_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Relevance_〳ParenOpen〵_cu_〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 相关性&lt;括号开&gt;Holsti&lt;括号关&gt; 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Relevance_〳ParenOpen〵Holsti〳ParenClose〵 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Relevance_〳ParenOpen〵Holsti〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 相关性指标 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator__Relevance_Metrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__Relevance_Metrics", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 复合语义领域的一致性指标 的本地化字符串。
        /// </summary>
        public static string XMLReportGenerator2__Agreement_Metric {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__Agreement_Metric", resourceCulture);
            }
        }
    }
}
