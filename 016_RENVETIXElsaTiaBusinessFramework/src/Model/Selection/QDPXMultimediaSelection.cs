/*
 * Holds a time-based selection as a Begin and End pair shared by the audio and video kinds. The
 * values come either from a quotation's multimedia interval in the constructor or from begin and
 * end attributes in InitFrom. They are written back out as the same two attributes, and subclasses
 * supply only the element name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public abstract class QDPXMultimediaSelection : QDPXSelection
{
   protected abstract string XmlMultimediaElementName { get; }

   public override string XmlElementName => XmlMultimediaElementName;

   public int Begin { get; set; }
   public int End { get; set; }

   public QDPXMultimediaSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
      // A null quotation, or one whose location is not a multimedia location, leaves Begin and End
      // at 0.
      if (quotation?.Location is not MultimediaLocation location) return;

      Begin = location.Interval.FirstIndex;
      End = location.Interval.LastIndex;
   }

   public override IEnumerable<XAttribute> GetLocationExportAttribues()
   {
      return new[]
             {
                new XAttribute("begin".NlsNeutral(), Begin),
                new XAttribute("end".NlsNeutral(), End)
             };
   }

   protected override void InitFrom(SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      base.InitFrom(selectionElement, projectBundle);
      // The base reads the shared data first. When no value comes back for an attribute, the field
      // keeps what it had, so an element with only begin keeps End at 0.
      var begin = selectionElement.GetIntegerAttributeNamed("begin".NlsNeutral(), false);
      if (begin.HasValue)
      {
         Begin = begin.Value;
      }

      var end = selectionElement.GetIntegerAttributeNamed("end".NlsNeutral(), false);
      if (end.HasValue)
      {
         End = end.Value;
      }
   }
}
