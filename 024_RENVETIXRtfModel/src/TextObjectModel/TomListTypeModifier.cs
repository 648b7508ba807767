namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// How a list number is decorated (the bits 0xF0000 of ITextPara.ListType; tom.h): no modifier gives "1)", tomListParentheses "(1)", tomListPeriod "1.", tomListPlain "1", tomListNoNumber no number. The short names are aliases used by the RTF model.
  /// </summary>
  public enum TomListTypeModifier
  {
    tomListNoModifier = 0,
    tomListParentheses = 0x10000,
    tomListPeriod = 0x20000,
    tomListPlain = 0x30000,
    tomListNoNumber = 0x40000,
    Normal = tomListNoModifier,
    Parentheses = tomListParentheses,
    Dot = tomListPeriod,
    NoNumber = tomListNoNumber,
  }
}
