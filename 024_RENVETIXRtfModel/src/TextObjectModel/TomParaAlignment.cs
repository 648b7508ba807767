namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Paragraph alignments of the text object model (ITextPara.Alignment; tom.h).
  /// </summary>
  public enum TomParaAlignment
  {
    tomAlignLeft = 0,
    tomAlignCenter = 1,
    tomAlignRight = 2,
    tomAlignJustify = 3,
  }
}
