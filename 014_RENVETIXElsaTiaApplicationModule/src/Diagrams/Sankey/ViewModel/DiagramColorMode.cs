/*
 * Enumerates the two diagram color modes, Light and Dark.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;

public enum DiagramColorMode
{
  Light,

  Dark
}
