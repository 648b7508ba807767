using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
   /// <summary>
   /// Kind of content run. Each value except None matches one run instruction of the binary stream.
   /// </summary>
   internal enum ContentRunType
   {
      /// <summary>
      /// Run is not set
      /// </summary>
      None,
      /// <summary>
      /// Run is type of
      /// <see cref="InstructionType.TextRun"/>.
      /// </summary>
      Text,
      /// <summary>
      /// Run is a 
      /// <see cref="InstructionType.NextParagraphRun"/> .
      /// </summary>
      NextParagraph,
      /// <summary>
      /// Run is type of
      /// <see cref="InstructionType.ImageRun"/>.
      /// </summary>
      Image
   }
}
