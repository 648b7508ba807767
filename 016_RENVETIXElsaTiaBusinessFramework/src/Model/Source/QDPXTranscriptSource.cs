/*
 * Models a transcript attached to a multimedia source. It owns the list of sync points that
 * transcript selections point to and reads both sync point and selection sub-elements during
 * import. An AuxiliaryADoc created with it may carry a placeholder text source, whose content and
 * plain text converter this class can take over. Sync points are found by id for import and by
 * nearest position otherwise, and int.MinValue positions count as unset.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public class QDPXTranscriptSource : QDPXGenericTextSource
{
   public static string XMLElementName = "Transcript".NlsNeutral();

   public override string XmlElementName => XMLElementName;
   public QDPXMultimediaSource MultimediaSource { get; private set; }
   
   public AuxiliaryADoc ADoc { get; }
   
   public IEnumerable <QDPXSyncPoint> SyncPoints => _SyncPoints;

   private List <QDPXSyncPoint> _SyncPoints = new ();

   public bool CreateOwnDocument => ADoc.PlaceholderTextSource == null;

   public QDPXTranscriptSource(QDPXMultimediaSource multimediaSource, TranscriptExtension transcriptExtension = null)
   {
      MultimediaSource = multimediaSource;
      ADoc = new AuxiliaryADoc(this, transcriptExtension);
   }

   internal void RegisterContent(ContentEntry contentEntry, QuotationToTranscriptSelectionConverter quotationToPlainTextSelectionConverter, string plainTextContent)
   {
      RegisterContent(contentEntry, quotationToPlainTextSelectionConverter);
      PlainTextContent = plainTextContent;
   }

   internal void LetConverterInstantiateSyncPoints()
   {
      // A new converter is built from ADoc on every call.
      var converter = new TranscriptLocationToSyncPointConverter(ADoc);
      converter.InstantiateSyncPoints();
   }

   protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
   {
      if (base.ProcessSubElement(subElement, projectBundle))
      {
         return true;
      }

      // Sync point elements are added as they are met, so a transcript selection that comes before
      // its sync points finds none of them by id.
      if (subElement.Name == QDPXSyncPoint.XMLElementName)
      {
         var syncPoint = QDPXSyncPoint.From(subElement, projectBundle);
         AddSyncPoint(syncPoint);
         return true;
      }

      if (subElement.Name == QDPXTranscriptSelection.XMLElementName)
      {
         var selection = QDPXTranscriptSelection.From(this, subElement, projectBundle);
         AddSelection(selection);
         return true;
      }

      return false;
   }

   internal QDPXSyncPoint AddNewSyncPoint(int? timeStamp = null, int? position = null, System.Guid? guid = null)
   {
      // There is no check for duplicate ids or positions; GetSyncPoint later returns the first
      // match.
      var syncPoint = new QDPXSyncPoint(timeStamp, position, guid);
      AddSyncPoint(syncPoint);
      return syncPoint;
   }

   private void AddSyncPoint(QDPXSyncPoint syncPoint)
   {
      _SyncPoints.Add(syncPoint);
   }

   internal QDPXSyncPoint GetSyncPoint(System.Guid guid)
   {
      // Returns null when no sync point carries the id; with duplicate ids, the one added earliest
      // wins.
      return _SyncPoints.FirstOrDefault(sp => sp.Guid == guid);
   }

   /// <summary>
   /// Returns the sync point that starts a selection at the position: the one with the greatest
   /// position not after it, or null when every sync point lies after it.
   /// </summary>
   internal QDPXSyncPoint GetStartSyncPointWithPosition(int position)
   {
      // With positions 10, 20 and 30: position 25 gives 20, position 20 gives 20, and position 5
      // gives null. Unset positions never match, and equal positions resolve to the one added
      // earliest because the ordering is stable.
      return _SyncPoints
         .Where(sp => sp.Position != int.MinValue && sp.Position <= position)
         .OrderByDescending(sp => sp.Position)
         .FirstOrDefault();
   }

   /// <summary>
   /// Returns the sync point that ends a selection at the position: the one with the smallest
   /// position not before it, or null when every sync point lies before it.
   /// </summary>
   internal QDPXSyncPoint GetEndSyncPointWithPosition(int position)
   {
      // With positions 10, 20 and 30: position 25 gives 30, position 30 gives 30, and position 35
      // gives null.
      return _SyncPoints
         .Where(sp => sp.Position != int.MinValue && sp.Position >= position)
         .OrderBy(sp => sp.Position)
         .FirstOrDefault();
   }

   internal static QDPXTranscriptSource From(QDPXMultimediaSource multimediaSource, SSDXElement textSourceElement, ProjectBundle projectBundle)
   {
      var result = new QDPXTranscriptSource(multimediaSource);
      result.InitFrom(textSourceElement, projectBundle);
      return result;
   }

   internal override TextLocation GetTextLocation(int position)
   {
      // Returns null unless the registered converter is a transcript converter.
      return (SelectionToQuotationConverter as TranscriptSelectionToQuotationConverter)?.GetTextLocation(position);
   }

   internal void RegisterPlaceholderContentAsOwn()
   {
      var placeholderTextSource = ADoc.PlaceholderTextSource;
      // There is nothing to take over without a placeholder or its content, and a source that
      // already has a quotation converter keeps its own content.
      if (placeholderTextSource == null || ! placeholderTextSource.HasContent || QuotationToSelectionConverter != null)
      {
         return;
      }
      
      // The placeholder's content entry and plain text are reused, with no quotation converter of
      // this source's own.
      RegisterContent(placeholderTextSource.ContentEntry, null, placeholderTextSource.PlainTextContent);
   }

   /// <summary>
   /// The placeholder's converter takes precedence; otherwise the plain text converter inside this
   /// source's transcript converter is used, and the result is null when neither exists.
   /// </summary>
   public override QuotationToPlainTextSelectionConverter QuotationToPlainTextSelectionConverter =>
      ADoc.PlaceholderTextSource?.QuotationToPlainTextSelectionConverter ?? 
       (QuotationToSelectionConverter as QuotationToTranscriptSelectionConverter)?.QuotationToPlainTextSelectionConverter;
}
