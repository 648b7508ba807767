namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// List kinds of a text object model paragraph (the low 16 bits of ITextPara.ListType; tom.h). The short names are aliases used by the RTF model.
  /// </summary>
  public enum TomListType
  {
    tomListNone = 0,
    tomListBullet = 1,
    tomListNumberAsArabic = 2,
    tomListNumberAsLCLetter = 3,
    tomListNumberAsUCLetter = 4,
    tomListNumberAsLCRoman = 5,
    tomListNumberAsUCRoman = 6,
    tomListNumberAsSequence = 7,
    None = tomListNone,
    Bullet = tomListBullet,
    Arabic = tomListNumberAsArabic,
    LowerCaseLetter = tomListNumberAsLCLetter,
    UpperCaseLetter = tomListNumberAsUCLetter,
    LowerCaseRoman = tomListNumberAsLCRoman,
    UpperCaseRoman = tomListNumberAsUCRoman,
  }
}
