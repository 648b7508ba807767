/*
 * Adds a member definition to a dictionary under its own Name, which is the key rule
 * ClassDefinition.FinalizeInitialization later checks; duplicate handling is the dictionary's.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
  public static class Extensions
  {
    public static void Add<TMember>(this IDictionary<string, TMember> self, TMember member)
      where TMember: IMemberDefinition
    {
      Contract.RequiresNotNull(self, nameof(self));
      Contract.RequiresNotNull(member, nameof(member));
      self.Add(member.Name, member);
    }
  }
}
