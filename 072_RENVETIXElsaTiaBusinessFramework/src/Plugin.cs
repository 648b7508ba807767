/*
 * Plugin type for this assembly; it adds nothing to BusinessPluginBase.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  public class Plugin : BusinessPluginBase
  {}
}
