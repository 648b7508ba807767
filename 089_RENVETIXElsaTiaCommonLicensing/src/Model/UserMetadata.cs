/*
 * Holds a user's display id, profile flag and organisation details as plain serialisable data.
 */
using System;
using Newtonsoft.Json;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




[Serializable]
public class UserMetadata
{
    public string? DisplayId { get; set; }
    public bool HasProfile { get; set; }
    public bool IsOrganization { get; set; }
    public string? OrganizationName { get; set; }
}
