/*
 * Five icon sizes, Standard through Godzilla, numbered zero to four by declaration order.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public enum IconSize
{
  Standard,
  Large,
  ExtraLarge,
  Jumbo,
  Godzilla
}
