/*
 * Numbers the instruction kinds of the binary format as int codes. NextParagraphRun, TextRun and
 * ImageRun use only the two low bits, and InstructionWithRunMask equals ImageRun (0x3); structural
 * markers start at 0x4.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
   internal enum InstructionType : int
   {
      NextParagraphRun = 0x0,
      TextRun = 0x2,
      ImageRun = 0x3,
      InstructionWithRunMask = 0x3,
      StartTable = 0x4,
      StartTableCell = 0x5,
      StartTableRow = 0x6,
      EndTable = 0x7,
      StartHyperlink = 0x8,
      EndHyperlink = 0x9,
      StartBookmarkRange = 0xA,
      EndBookmarkRange = 0xB,
      CollapsedBookmarkRange = 0xC,
      StartParagraph = 0xD,
      StartListParagraph = 0xE,
   };
}
