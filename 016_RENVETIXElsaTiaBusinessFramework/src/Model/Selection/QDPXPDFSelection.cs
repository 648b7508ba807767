/*
 * Describes a rectangular area on one PDF page and can be linked into a doubly linked chain of
 * selections that share one quotation. The constructor fills page and rectangle from a quotation's
 * PDF graphic location, and InitFrom fills them from XML attributes instead.
 * PrepareFollowingSelection appends a link. GetFollowingSelectionFromSplit hands that link to the
 * base class's WithAllSelectionsDo, which walks the chain from the selection it is called on.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public class QDPXPDFSelection : QDPXSelection
{
   public static readonly string XMLElementName = "PDFSelection".NlsNeutral();

   public override string XmlElementName => XMLElementName;
      
   public int Page { get; set; }
   public int FirstX { get; set; }
   public int FirstY { get; set; }
   public int SecondX { get; set; }
   public int SecondY { get; set; }
   public int EndPosition { get; set; }

   public QDPXPDFSelection PrecedingSelection { get; internal set; }
   public QDPXPDFSelection FollowingSelection { get; internal set; }
   
   /// <summary>
   /// Only the head of a chain has no predecessor, so only the head counts as the initial
   /// selection.
   /// </summary>
   public override bool IsInitialSelection => PrecedingSelection == null;
   
   public QDPXPDFSelection(QDPXSource source, Quotation quotation) : base(source, quotation)
   {
      InitWithLocation(quotation?.Location as PDFGraphicLocation);
   }

   /// <summary>
   /// The new link gets the same source and quotation, so its constructor copies the same page and
   /// rectangle from the quotation location. Calling this twice replaces FollowingSelection, and
   /// the earlier link is then no longer reached by the chain walk.
   /// </summary>
   internal QDPXPDFSelection PrepareFollowingSelection()
   {
      // The first selection object is owned by evaluation and code and result in
      //    FollowingSelection
      // The following selection object is owned by the preceding selection
      //    PrecedingSelection.
      var followingSelection = new QDPXPDFSelection(this.Source, Quotation);
      followingSelection.ApplyNewGuid(); // If the quotation to be saved is not new, we use a new guid. A previously used one wont be free!
      FollowingSelection = followingSelection;
      followingSelection.PrecedingSelection = this;
      return followingSelection;
   }

   private void InitWithLocation(PDFGraphicLocation location)
   {
      // A null location leaves all coordinates at 0; this happens with the import factory or with
      // a quotation that is not a PDF graphic one.
      if (location == null) return;

      // ATLAS.ti PDF pages are 1 based, QDPX pages 0 based.
      Page = location.FirstPage - 1;

      // The first pair is the top-left corner and the second pair the bottom-right corner of the
      // converted bounds; Convert.ToInt32 turns each side into an int.
      var bounds = RectConverter.Convert(location.Rectangle);

      FirstX = Convert.ToInt32(bounds.Left);
      FirstY = Convert.ToInt32(bounds.Top);
      SecondX = Convert.ToInt32(bounds.Right);
      SecondY = Convert.ToInt32(bounds.Bottom);
   }

   /// <summary>
   /// Page is written as stored, which is already zero-based when it came from the constructor; for
   /// example, a location with FirstPage 3 exports page 2.
   /// </summary>
   public override IEnumerable<XAttribute> GetLocationExportAttribues()
   {
      return new[]
             {
                new XAttribute("page".NlsNeutral(), Page),
                new XAttribute("firstX".NlsNeutral(), FirstX), new XAttribute("firstY".NlsNeutral(), FirstY),
                new XAttribute("secondX".NlsNeutral(), SecondX), new XAttribute("secondY".NlsNeutral(), SecondY)
             };
   }

   protected override void InitFrom(SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      base.InitFrom(selectionElement, projectBundle);
      // Imported values are taken as they are, with no page shift, and each missing attribute
      // leaves its field unchanged.
      var page = selectionElement.GetIntegerAttributeNamed("page".NlsNeutral(), false);
      if (page != null)
      {
         Page = page.Value;
      }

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

   /// <summary>
   /// Returning the next link makes WithAllSelectionsDo visit every selection after this one, and
   /// null ends the walk.
   /// </summary>
   internal override QDPXSelection GetFollowingSelectionFromSplit()
   {
      return FollowingSelection;
   }
      
   internal static QDPXPDFSelection From(QDPXSource source, SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      // Without a quotation the constructor sets nothing, so all values come from the element.
      var result = new QDPXPDFSelection(source, null);
      result.InitFrom(selectionElement, projectBundle);

      return result;
   }
}
