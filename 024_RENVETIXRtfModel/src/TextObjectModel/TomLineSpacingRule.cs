namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Line spacing rules of a text object model paragraph (ITextPara.LineSpacingRule; tom.h).
  /// </summary>
  public enum TomLineSpacingRule
  {
    tomLineSpaceSingle = 0,
    tomLineSpace1pt5 = 1,
    tomLineSpaceDouble = 2,
    tomLineSpaceAtLeast = 3,
    tomLineSpaceExactly = 4,
    tomLineSpaceMultiple = 5,
    tomLineSpacePercent = 6,
  }
}
