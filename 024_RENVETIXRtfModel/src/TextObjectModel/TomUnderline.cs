namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Underline types of a text object model font (ITextFont.Underline; tomNone ... tomThickLongDash of tom.h).
  /// </summary>
  public enum TomUnderline
  {
    tomUnderlineNone = 0,
    tomSingle = 1,
    tomWords = 2,
    tomDouble = 3,
    tomDotted = 4,
    tomDash = 5,
    tomDashDot = 6,
    tomDashDotDot = 7,
    tomWave = 8,
    tomThick = 9,
    tomHair = 10,
    tomDoubleWave = 11,
    tomHeavyWave = 12,
    tomLongDash = 13,
    tomThickDash = 14,
    tomThickDashDot = 15,
    tomThickDashDotDot = 16,
    tomThickDotted = 17,
    tomThickLongDash = 18,
  }
}
