/*
 * Describes a character range in a plain text source as StartPosition and EndPosition, stored
 * directly on the object. The constructor does not take positions from the quotation. They stay 0
 * until a caller sets them or InitFrom reads the startPosition and endPosition attributes, which
 * are the same names used on export.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public class QDPXPlainTextSelection : QDPXGenericPlainTextSelection
{
   public static readonly string XMLElementName = "PlainTextSelection".NlsNeutral();

   public override string XmlElementName => XMLElementName;
   public override int StartPosition { get; set; }
   public override int EndPosition { get; set; }

   public QDPXPlainTextSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
   }

   public override IEnumerable<XAttribute> GetLocationExportAttribues()
   {
      return new[]
             {
                new XAttribute("startPosition".NlsNeutral(), StartPosition),
                new XAttribute("endPosition".NlsNeutral(), EndPosition)
             };
   }

   protected override void InitFrom(SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      base.InitFrom(selectionElement, projectBundle);
      // Missing attributes keep the current value instead of resetting it.
      var start = selectionElement.GetIntegerAttributeNamed("startPosition".NlsNeutral(), false);
      if (start != null)
      {
         StartPosition = start.Value;
      }

      var end = selectionElement.GetIntegerAttributeNamed("endPosition".NlsNeutral(), false);
      if (end != null)
      {
         EndPosition = end.Value;
      }
   }
      
   internal static QDPXPlainTextSelection From(QDPXSource source, SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      // Created without a quotation, so only the element supplies data.
      var result = new QDPXPlainTextSelection(source, null);
      result.InitFrom(selectionElement, projectBundle);

      return result;
   }
}
