namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Special colour values of the rich edit text object model (tom.h): the automatic (default) text or background colour.
  /// </summary>
  public enum TomColors
  {
    tomAutoColor = -9999997,
  }
}
