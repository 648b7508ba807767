/*
 * Unique naming rule over a supplied set of users. Its MatchesName also reports a match whenever
 * the conforming name is reserved, so reserved names always count as taken.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class UserNamingRule : UniqueNamingRule
  {
    public UserNamingRule(Func<IEnumerable<User>> getExistingUsersFunction) : base(getExistingUsersFunction, false)
    {
    }

    public override bool MatchesName(Entity entity)
    {
      return base.MatchesName(entity) || BusinessDefaults.IsReservedUsername(ConformingName);
    }
  }
}
