/*
 * Describes read access to a binary-format document: style tables and language names as read-only
 * lists, a sequence of Instruction values, text cut out by start and end offsets, extra streams
 * fetched by index, the analytics Document and the highest run id.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using NLog;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
   internal interface IBinaryDocumentReader
   {
      IReadOnlyList<CharacterStyle> CharacterStyles { get; }
      IReadOnlyList<string> Languages { get; }
      IReadOnlyList<ParagraphStyle> ParagraphStyles { get; }
      IReadOnlyList<TableCellStyle> TableCellStyles { get; }
      IReadOnlyList<TableStyle> TableStyles { get; }

      Stream GetAdditionalStream(int streamIndex);
      IEnumerable<Instruction> GetInstructions(StrongBox<int> instructionCountReference = null);

      string GetText(int startOffset, int endOffset);

      global::RENVETIX.ElsaTia.Common.Text.Analytics.Document Document { get; }

      int GetHighestRunId();
   }
}
