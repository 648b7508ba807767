/*
 * Gives each reachable tag with a null or empty name a generated name. The name is built from a
 * neutral format string and a new GUID, so every repaired tag gets a different name.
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
    internal class RepairNoNameTags : RepairModelInconsistencyRule
    {
        #region Members

        public override void Repair (RepairModelContext context)
        {
            // ToArray takes a snapshot of the tags before any names are changed inside the loop.
            foreach (Tag tag in context.GetAllReachableItems<Tag> ().ToArray ())
            {
                if (String.IsNullOrEmpty (tag.Name))
                {
                    tag.Name = String.Format (StringExtensions.NlsNeutral ("NoName - {0}"), Guid.NewGuid ());                    
                }
            }
        }

        #endregion
    }
}
