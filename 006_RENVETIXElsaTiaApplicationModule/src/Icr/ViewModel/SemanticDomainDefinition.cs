/*
 * A view model for a semantic domain definition owned by a Main model. It holds the ordered code
 * definitions and a display name built from them, and passes visitors first to itself and then to
 * each code. The name starts as the new-domain label, and nothing here reacts to changes in Codes,
 * so CreateSemanticDomainName has to be called again after Codes changes.
 */
using System.Collections.ObjectModel;
using System.IO;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class SemanticDomainDefinition : ModelBase
    {
        public SemanticDomainDefinition(Main mainModel)
        {
            Contract.RequiresNotNull(mainModel, "mainModel");
            MainModel = mainModel;
            Codes = new ObservableCollection<CodeDefinition>();
            CreateSemanticDomainName();
        }

        public Main MainModel { get; }
        private string _SemanticDomainName;
        public string SemanticDomainName 
        {
            get { return _SemanticDomainName; }
            set
            {
                _SemanticDomainName = value;
                OnPropertyChanged("SemanticDomainName");
            }
        }
        /// <summary>
        /// An empty Codes gives the new-domain label. Otherwise the name is the prefix, a space and
        /// the first code name, and each further ", name" is appended while the total stays at most
        /// 120 characters. The first name is always kept, whatever its length. Example: if the text
        /// so far is 110 characters and the next name has 15, then 110 + 2 + 15 = 127 exceeds 120,
        /// so the name stops there with "..." added.
        /// </summary>
        internal void CreateSemanticDomainName()
        {
            if (Codes.Count == 0)
            {
                SemanticDomainName = UiStrings.Global__New_Semantic_Domain;
                return;
            }
            using (var writer = new StringWriter())
            {
                writer.Write(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Semantic_Domain〳Colon〵);
                writer.Write(" ".NlsNeutral());
                writer.Write(Codes[0].CodeName);
                for (int i = 1; i < Codes.Count; i++)
                {
                    CodeDefinition code = Codes[i];
                    // The test measures the text as it would be after the separator and the next
                    // name are written, not the current text.
                    if ((writer.ToString() + ", ".NlsNeutral() + code.CodeName).Length > 120)
                    {
                        SemanticDomainName = writer.ToString() + "...".NlsNeutral();
                        return;
                    }
                    writer.Write(", ".NlsNeutral());
                    writer.Write(code.CodeName);
                }
                SemanticDomainName = writer.ToString();
            }
        }
        public ObservableCollection<CodeDefinition> Codes { get; }

        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            foreach (var code in Codes)
                code.Accept(visitor);
        }
    }
}
