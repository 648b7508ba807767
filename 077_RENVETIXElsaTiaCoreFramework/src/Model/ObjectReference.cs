/*
 * Mutable holder for an optional model object; Id falls back to Guid.Empty when Value is null.
 */
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Model
{
  public class ObjectReference<TValue>
    where TValue : IModelObject
  {
    public TValue Value;
    public ObjectReference()
    {
    }
    public ObjectReference(TValue value)
    {
      Value = value;
    }
    public Guid Id => Value?.Id ?? Guid.Empty;
  }
}
