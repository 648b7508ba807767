/*
 * Source for a video document. Its three constructors cover a document, a medium, or nothing at
 * all for import, where From reads the element through InitFrom. ProcessSubElement lets the
 * multimedia base handle its elements first, then turns VideoSelection elements into
 * QDPXVideoSelection objects added to this source. Any other element returns false.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public class QDPXVideoSource : QDPXMultimediaSource
{
   public static string XMLElementName = "VideoSource";

   public override string XmlElementName => XMLElementName;

   public QDPXVideoSource(Document document) : base(document)
   {

   }

   public QDPXVideoSource(Medium medium) : base(medium)
   {

   }

   public QDPXVideoSource()
   {
      
   }

   protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
   {
      if (base.ProcessSubElement(subElement, projectBundle))
      {
         return true;
      }

      if (subElement.Name == QDPXVideoSelection.XMLElementName)
      {
         var selection = QDPXVideoSelection.From(this, subElement, projectBundle);
         AddSelection(selection);
         return true;
      }

      return false;
   }

   internal static QDPXVideoSource From(SSDXElement textSourceElement, ProjectBundle projectBundle)
   {
      // Starts as an empty instance, so all data comes from the element.
      var result = new QDPXVideoSource();
      result.InitFrom(textSourceElement, projectBundle);
      return result;
   }
}
