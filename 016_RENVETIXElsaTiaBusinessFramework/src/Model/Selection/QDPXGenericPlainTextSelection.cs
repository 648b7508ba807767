/*
 * Base for text selections with a start and an end position; each subclass decides where the two
 * numbers are stored and how reading and writing them works.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public abstract class QDPXGenericPlainTextSelection : QDPXSelection
{
   public abstract int StartPosition { get; set; }
   public abstract int EndPosition { get; set; }

   protected QDPXGenericPlainTextSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
   }
}
