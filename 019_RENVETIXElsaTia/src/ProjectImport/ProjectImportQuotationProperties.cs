/*
 * Extends the imported entity properties with a quotation's plain text, conformed by the same
 * naming rule as textual ids, and an abbreviation flag.
 */
using System;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ProjectImport
{
    public class ProjectImportQuotationProperties : ProjectImportEntityProperties
    {
        public string PlainText;
        public bool IsAbbreviated;

        public void AcceptPlainText(string plainText)
        {
            PlainText = ConformingName(plainText);
        }

        public ProjectImportQuotationProperties(Func<string, User> getAuthorFunction) 
            : base(getAuthorFunction)
        {
        }
    }
}
