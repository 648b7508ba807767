/*
 * Describes a rectangular area of an image by two corner points. The constructor takes the
 * bounding rectangle of a quotation's graphic location, and InitFrom reads the same four values
 * from XML attributes. GetLocationExportAttribues writes them back under the same names, so an
 * exported element reads back to equal coordinates.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public class QDPXPictureSelection : QDPXSelection
{
   public static readonly string XMLElementName = "PictureSelection".NlsNeutral();

   public override string XmlElementName => XMLElementName;

   public int FirstX { get; set; }
   public int FirstY { get; set; }
   public int SecondX { get; set; }
   public int SecondY { get; set; }

   public QDPXPictureSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
      // A null quotation or a location that is not graphic leaves all four coordinates at 0.
      if (quotation?.Location is not GraphicLocation location) return;

      // The bounding rectangle is used, so a shape spanning x 10 to 50 and y 20 to 80 gives firstX
      // 10, firstY 20, secondX 50 and secondY 80.
      var bounds = location.BoundingRectangle;

      FirstX = bounds.Left;
      FirstY = bounds.Top;
      SecondX = bounds.Right;
      SecondY = bounds.Bottom;
   }

   public override IEnumerable<XAttribute> GetLocationExportAttribues()
   {
      return new[]
             {
                new XAttribute("firstX".NlsNeutral(), FirstX), new XAttribute("firstY".NlsNeutral(), FirstY),
                new XAttribute("secondX".NlsNeutral(), SecondX), new XAttribute("secondY".NlsNeutral(), SecondY)
             };
   }

   protected override void InitFrom(SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      base.InitFrom(selectionElement, projectBundle);
      // Each coordinate is optional, and a missing one keeps its current value.
      var firstX = selectionElement.GetIntegerAttributeNamed("firstX".NlsNeutral(), false);
      if (firstX != null)
      {
         FirstX = firstX.Value;
      }

      var firstY = selectionElement.GetIntegerAttributeNamed("firstY".NlsNeutral(), false);
      if (firstY != null)
      {
         FirstY = firstY.Value;
      }

      var secondX = selectionElement.GetIntegerAttributeNamed("secondX".NlsNeutral(), false);
      if (secondX != null)
      {
         SecondX = secondX.Value;
      }
      
      var secondY = selectionElement.GetIntegerAttributeNamed("secondY".NlsNeutral(), false);
      if (secondY != null)
      {
         SecondY = secondY.Value;
      }
   }

   internal static QDPXPictureSelection From(QDPXSource source, SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      // Starts with no quotation, so only the element's attributes set the coordinates.
      var result = new QDPXPictureSelection(source, null);
      result.InitFrom(selectionElement, projectBundle);

      return result;
   }
      
}
