/*
 * Serializable profile data for a user, including display id and organization details.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    [Serializable]
    public class UserMetadata
    {
        public String DisplayId { get; set; }
        public Boolean HasProfile { get; set; }
        public Boolean IsOrganization { get; set; }
        public String OrganizationName { get; set; }
    }
}
