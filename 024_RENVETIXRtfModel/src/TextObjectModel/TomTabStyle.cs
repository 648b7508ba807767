namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Tab leader characters of the text object model (ITextPara.GetTab; tom.h).
  /// </summary>
  public enum TomTabStyle
  {
    tomSpaces = 0,
    tomDots = 1,
    tomDashes = 2,
    tomLines = 3,
    tomThickLines = 4,
    tomEquals = 5,
  }
}
