using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Internals
{
  /// <summary>
  /// Marks a dependency property (its registration field and its wrapper) that the viewer's XAML
  /// binds to. It carries no data; it only names the members that take part in binding.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public sealed class PropertyBindingAttribute : Attribute
  {
  }
}
