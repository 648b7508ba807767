using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
   /// <summary>
   /// Reflects a single edited version of a text. 
   /// </summary>
   public interface IDocumentVersionDefinition : IDisposable
   {
      /// <summary>
      /// Identifies this edited version among the versions of the same original.
      /// </summary>
      Guid VersionId { get; }

      /// <summary>
      /// Specifies two runs of matching text content
      /// It requires both documents which can accesses by their respective Id
      /// </summary>
      /// <param name="originalRunId">Id of the run in the original document</param>
      /// <param name="originalTextOffset">First character of the text content</param>
      /// <param name="editedRunId">Id of the matching run in the edited document</param>
      /// <param name="editedTextOffset">First character of the matching text content</param>
      /// <param name="length">Matching content length within each run in characters</param>
      void MapMatchingTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 editedRunId, Int32 editedTextOffset, Int32 length);

      /// <summary>
      /// Atomic runs, such as images or paragraph breaks, map as a whole, so no offset is given.
      /// The same length applies to both sides.
      /// </summary>
      void MapMatchingAtomicRun(Int32 originalRunId, Int32 editedRunId, Int32 length);


      /// <summary>
      /// Deleted content exists only in the original. The edited side gives just the place where it
      /// was removed, either as a character offset or as a run boundary.
      /// </summary>
      void MapDeletedTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 length, Int32 editedRunId, Int32 editedTextOffset);
      void MapDeletedTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 length, Int32 editedRunId, RelativePosition editedPosition);
      void MapDeletedAtomicRun(Int32 originalRunId, Int32 length, Int32 editedRunId, Int32 editedTextOffset);
      void MapDeletedAtomicRun(Int32 originalRunId, Int32 length, Int32 editedRunId, RelativePosition editedPosition);


      /// <summary>
      /// Added content exists only in the edited document. The original side gives the place where
      /// it was inserted. Note that the parameter order differs from that of the deletion methods.
      /// </summary>
      void MapAddedTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 editedRunId, Int32 editedTextOffset, Int32 length);
      void MapAddedTextContent(Int32 originalRunId, RelativePosition originalPosition, Int32 editedRunId, Int32 editedTextOffset, Int32 length);
      void MapAddedAtomicRun(Int32 originalRunId, Int32 originalTextOffset, Int32 editedRunId, Int32 length);
      void MapAddedAtomicRun(Int32 originalRunId, RelativePosition originalPosition, Int32 editedRunId, Int32 length);



      /// <summary>
      /// Generic form of the Map methods above, taking ready-made mapping objects.
      /// </summary>
      void Map(ContentMapping mapping);
      void Map(IEnumerable<ContentMapping> mappings);
   }


   public interface IDocumentVersionDefinitionDiagnostics
   {
      /// <summary>
      /// Returns text that describes the recorded mappings, for diagnostic purposes.
      /// </summary>
      String GetDiagnosticText();
   }

}
