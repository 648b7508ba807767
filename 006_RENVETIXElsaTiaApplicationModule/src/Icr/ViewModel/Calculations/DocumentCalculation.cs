/*
 * Base for calculations over a document, or over all documents when the item is not a wrapped
 * document with a name; the localized all-documents text then serves as the progress label. Before
 * the coder check, it requires at least one code or one group.
 */
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
    internal abstract class DocumentCalculation : CoefficientCalculation
    {
        public readonly DocumentWithContinuum Document;

        public DocumentCalculation(DocumentWithContinuum document, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups)
            : base(document, continuum, users, codes, groups, ((document as Document)?.WrappedDocument?.Name ?? UiStrings.Global__All_Documents.UiString()).UiString())
        {
            Document = document;
        }

        /// <summary>
        /// Checked before base.Prepare, so with no codes, no groups and one coder the code message
        /// is shown, not the coder one.
        /// </summary>
        public override bool Prepare()
        {
            if ((Codes == null || Codes.Length < 1) && (Groups == null || Groups.Length < 1))
            {
                Document.Coefficient = double.NaN;
                Document.CoefficientText = new Run(UiStrings.DocumentCalculation__Add_a_semantic_domain_with_at_least_one_code.UiString());
                return false;
            }

            return base.Prepare();
        }
    }
}
