namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Tab stop alignments of the text object model (ITextPara.GetTab; tom.h).
  /// </summary>
  public enum TomTabAlignment
  {
    tomAlignLeft = 0,
    tomAlignCenter = 1,
    tomAlignRight = 2,
    tomAlignDecimal = 3,
    tomAlignBar = 4,
  }
}
