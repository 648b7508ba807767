/*
 * Describes a range in a transcript by two sync points that belong to the transcript source,
 * rather than by numbers stored on the selection. Positions are read through those sync points,
 * and int.MinValue means the sync point is missing. Setting a position creates the missing sync
 * point in the source. Export and import carry only the sync point ids, so the source must already
 * hold matching sync points when InitFrom runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public class QDPXTranscriptSelection : QDPXGenericPlainTextSelection
{
   public static readonly string XMLElementName = "TranscriptSelection";

   public override string XmlElementName => XMLElementName;
   public QDPXTranscriptSource TranscriptSource => Source as QDPXTranscriptSource;
   public QDPXSyncPoint FromSyncPoint { get; internal set; }
   public QDPXSyncPoint ToSyncPoint { get; internal set; }
   public Guid FromSyncPointId => FromSyncPoint?.Guid ?? Guid.Empty;
   public Guid ToSyncPointId => ToSyncPoint?.Guid ?? Guid.Empty;

   public override int StartPosition
   {
      // int.MinValue marks a missing start, and IsValidSelection relies on that value.
      get => FromSyncPoint?.Position ?? int.MinValue;
      set
      {
         // The sync point may be shared: one looked up by id in InitFrom is the source's own
         // object, so changing its position changes it for every selection that refers to it.
         EnsureFromSyncPointAvailable();
         FromSyncPoint.Position = value;
      }
   }

   private void EnsureFromSyncPointAvailable()
   {
      if (FromSyncPoint != null) return;

      FromSyncPoint = TranscriptSource.AddNewSyncPoint();
   }
   
   public override int EndPosition
   {
      get => ToSyncPoint?.Position ?? int.MinValue;
      set
      {
         EnsureToSyncPointAvailable();
         ToSyncPoint.Position = value;
      }
   }
   
   public bool IsValidSelection => StartPosition != int.MinValue && EndPosition != int.MinValue;
   
   private void EnsureToSyncPointAvailable()
   {
      if (ToSyncPoint != null) return;
      
      ToSyncPoint = TranscriptSource.AddNewSyncPoint();
   }

   public QDPXTranscriptSelection(QDPXTranscriptSource source, Quotation quotation) : base(source, quotation)
   {
   }

   public override IEnumerable<XAttribute> GetLocationExportAttribues()
   {
      var attributes = new List <XAttribute>();
      
      // A missing sync point is left out instead of being written as an empty id; ids use the
      // hyphenated D format in upper case.
      if (FromSyncPointId != Guid.Empty)
      {
         attributes.Add(new XAttribute("fromSyncPoint", FromSyncPointId.ToString("D").ToUpper()));
      }

      if (ToSyncPointId != Guid.Empty)
      {
         attributes.Add(new XAttribute("toSyncPoint", ToSyncPointId.ToString("D").ToUpper()));
      }

      return attributes;
   }

   protected override void InitFrom(SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      base.InitFrom(selectionElement, projectBundle);
      // An id with no matching sync point in the source leaves the reference null, so the position
      // reads int.MinValue and IsValidSelection is false.
      var fromSyncPointId = selectionElement.GetGuidAttribute("fromSyncPoint");
      if (fromSyncPointId != null)
      {
         var syncPoint = TranscriptSource.GetSyncPoint(fromSyncPointId.Value);
         if (syncPoint != null)
         {
            FromSyncPoint = syncPoint;
         }
      }
      
      var toSyncPointId = selectionElement.GetGuidAttribute("toSyncPoint");
      if (toSyncPointId != null)
      {
         var syncPoint = TranscriptSource.GetSyncPoint(toSyncPointId.Value);
         if (syncPoint != null)
         {
            ToSyncPoint = syncPoint;
         }
      }
   }
      
   internal static QDPXTranscriptSelection From(QDPXTranscriptSource source, SSDXElement selectionElement, ProjectBundle projectBundle)
   {
      // The source must be the transcript source whose sync points were already read when this
      // element is processed.
      var result = new QDPXTranscriptSelection(source, null);
      result.InitFrom(selectionElement, projectBundle);

      return result;
   }
      
}
