/*
 * Describes a licence pool: its identifiers, display name and owning account.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    public class LicensePool
    {
        public String Id { get; set; }
        public String DisplayId { get; set; }
        public String DisplayName { get; set; }
        public UserAccount Owner { get; set; }
    }
}
