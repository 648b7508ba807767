/*
 * Gives names to the int truth values the text interfaces exchange.
 */
namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  public enum TomBoolean
  {
    True = -1,
    False = 0,
    Undefined = -9999999
  }
}
