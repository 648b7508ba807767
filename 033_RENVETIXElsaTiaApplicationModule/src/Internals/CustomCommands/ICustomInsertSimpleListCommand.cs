/*
 * List-insertion command contract exposing the DocumentModel, list continuation, nesting level,
 * list style model and a way to get the abstract numbering list.
 */
using DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal interface ICustomInsertSimpleListCommand : ICustomRichEditCommand
    {
        DocumentModel DocumentModel { get; }

        bool ContinueList { get; set; }
        int NestingLevel { get; set; }
        
        ListStyleModel ListStyleModel { get; }

        AbstractNumberingList GetAbstractNumberingList();
    }

}
