namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  /// <summary>
  /// Special colour values of the rich edit text object model (tom.h): the automatic (default) text or background colour.
  /// ITextFont reports colours as int values, so the constants are ints too.
  /// </summary>
  public static class TomColors
  {
    public const int tomAutoColor = -9999997;
  }
}
