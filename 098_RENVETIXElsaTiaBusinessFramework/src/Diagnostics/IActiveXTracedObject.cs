namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  /// <summary>
  /// An object whose interface calls are traced; tracers show its type name and hash code.
  /// </summary>
  public interface IActiveXTracedObject
  {
  }
}
