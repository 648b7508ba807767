namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Units by which a text range moves or expands (tomParagraph, tomCharFormat, tomParaFormat of tom.h). PARAGRAPH is the same unit as Paragraph.
  /// </summary>
  public enum TomUnit
  {
    Paragraph = 4,
    PARAGRAPH = Paragraph,
    CHARFORMAT = 13,
    PARAFORMAT = 14,
  }
}
