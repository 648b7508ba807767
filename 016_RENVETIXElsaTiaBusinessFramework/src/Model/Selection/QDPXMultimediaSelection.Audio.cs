/*
 * Audio selection type: the multimedia base handles begin and end, and this class only supplies
 * the XML element name it is written under and read from.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public class QDPXAudioSelection : QDPXMultimediaSelection
{
   public static readonly string XMLElementName = "AudioSelection".NlsNeutral();

   protected override string XmlMultimediaElementName => XMLElementName;

   public QDPXAudioSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
   }

   /// <summary>
   /// Starts with no quotation, so the constructor copies no interval and begin and end come only
   /// from the element's attributes.
   /// </summary>
   internal static QDPXAudioSelection From(QDPXSource source, SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      var result = new QDPXAudioSelection(source, null);
      result.InitFrom(selectionElement, projectBundle);

      return result;
   }
      
}
