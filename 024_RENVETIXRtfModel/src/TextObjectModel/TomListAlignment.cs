namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Alignment of list numbers or bullets relative to the list text (ITextPara.ListAlignment: left, center, right of tom.h).
  /// </summary>
  public enum TomListAlignment
  {
    tomListAlignLeft = 0,
    tomListAlignCenter = 1,
    tomListAlignRight = 2,
  }
}
