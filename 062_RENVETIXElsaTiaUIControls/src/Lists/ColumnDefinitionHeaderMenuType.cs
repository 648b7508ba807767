/*
 * Three header menu kinds for column definitions: default, frozen and hidden.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public enum ColumnDefinitionHeaderMenuType
{
  Default,
  Frozen,
  Hidden
}
