/*
 * Video selection type: it only names its XML element, and interval handling lives in the
 * multimedia base. QDPXVideoSource compares sub-element names with XMLElementName to pick this
 * class on import.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public class QDPXVideoSelection : QDPXMultimediaSelection
{
   public static readonly string XMLElementName = "VideoSelection".NlsNeutral();
   protected override string XmlMultimediaElementName => XMLElementName;

   public QDPXVideoSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
   }

   /// <summary>
   /// Built without a quotation, so Begin and End stay 0 until InitFrom finds the attributes.
   /// </summary>
   internal static QDPXVideoSelection From(QDPXSource source, SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      var result = new QDPXVideoSelection(source, null);
      result.InitFrom(selectionElement, projectBundle);

      return result;
   }
}
