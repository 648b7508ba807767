/*
 * Defines a Guid-valued property of TObject marked as a many-to-one id property; it only forwards
 * its class and name to PropertyDefinition.
 */
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
  public abstract class ManyToOneIdPropertyDefinition<TObject, TPropertyStorage> : PropertyDefinition<TObject, TPropertyStorage, Guid>, IManyToOneIdPropertyDefinition<TObject>
    where TObject : PropertyObject
    where TPropertyStorage : PropertyObject.Properties
  {
    public ManyToOneIdPropertyDefinition(ClassDefinition @class, string name) : base(@class, name)
    {
    }
  }
}
