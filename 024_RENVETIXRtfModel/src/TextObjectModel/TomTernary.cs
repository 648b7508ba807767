namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Values of a character property of the rich edit text object model (tomTrue, tomFalse, tomToggle, tomUndefined of tom.h).
  /// </summary>
  public enum TomTernary
  {
    tomTrue = -1,
    tomFalse = 0,
    tomToggle = -9999998,
    tomUndefined = -9999999,
  }
}
