/*
 * Specializes SubAnnotation for a memo reached through a link, handing both to the base
 * constructor and reporting "Memo" as its icon name.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations
{
    class MemoSubAnnotation : SubAnnotation
    {
        public MemoSubAnnotation(Link link, Memo memo)
            : base(link, memo)
        { }

        public override string EntityBaseIconName
        {
            get { return "Memo".NlsNeutral(); }
        }
    }
}
