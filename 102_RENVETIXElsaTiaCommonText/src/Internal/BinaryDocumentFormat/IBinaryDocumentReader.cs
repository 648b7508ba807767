/*
 * Read side of the binary document format. It exposes the style tables and the language list,
 * opens extra streams by index, and hands instructions to a caller's callback. It also returns the
 * text between two offsets. Document gives the Analytics view of the same content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.Analytics;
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
        void ProcessInstructions(Action<Instruction> action);
        string GetText(int startOffset, int endOffset);

        RENVETIX.ElsaTia.Common.Text.Analytics.Document Document { get; }
    }
}
