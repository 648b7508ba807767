#nullable enable
namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.RevisionLog {

   /// <summary>
   /// One &lt;LOGS&gt; entry of a legacy revision log: its revision number and, when a
   /// &lt;DocumentState&gt; follows it, the document state that the revision produced.
   /// </summary>
   public class RevisionLogEntry {

      /// <summary>
      /// The revision number, read from the entry's SECS_1901 attribute.
      /// </summary>
      public long RevisionNumber { get; }

      /// <summary>
      /// Null when no &lt;DocumentState&gt; followed the entry.
      /// </summary>
      public DocumentStorageState? ResultingDocumentState { get; set; }

      /// <summary>
      /// The document size recorded in the resulting state; null when no state or no size was logged.
      /// </summary>
      public long? ResultingDocumentSize => ResultingDocumentState != null && ResultingDocumentState.HasSize ? ResultingDocumentState.Size : null;

      public RevisionLogEntry(long revisionNumber) {
         RevisionNumber = revisionNumber;
      }
   }
}
