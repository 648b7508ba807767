/*
 * Gives each reachable user whose name is null or empty a generated name, using a format string
 * and a new GUID. This keeps the names distinct even when several users are unnamed.
 */
#region Using Directives

using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Common;
using System.Linq;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class RepairNoNameUsersRule : RepairModelInconsistencyRule
    {
        #region Members

        public override void Repair (RepairModelContext context)
        {
            foreach (User user in context.GetAllReachableItems<User> ().ToArray ())
            {
                if (String.IsNullOrEmpty (user.Name))
                {
                    // For example, an unnamed user gets "User - " followed by a newly generated
                    // GUID.
                    user.Name = String.Format (StringExtensions.NlsNeutral ("User - {0}"), Guid.NewGuid ());                    
                }
            }
        }

        #endregion
    }
}
