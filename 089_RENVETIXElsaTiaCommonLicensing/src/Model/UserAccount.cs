/*
 * Holds account data read from JSON: LastName binds to "name" and the private Country to
 * "country". CountryCode exposes Country and throws when it is missing.
 */
using System;
using Newtonsoft.Json;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




[Serializable]
public sealed class UserAccount
{
    public string? Id { get; set; }
    public string? DisplayId { get; set; }
    public string? FirstName { get; set; }
    [JsonProperty("name")] public string? LastName { get; set; }
    /// <summary>
    /// A missing first name still leaves the space, so a LastName of "X" alone gives " X".
    /// </summary>
    public string DisplayName => FirstName + " " + LastName;
    public string? Email { get; set; }
    public string? Picture { get; set; }
    public string? OrganizationName { get; set; }
    public bool IsOrganization { get; set; }
    [JsonProperty("country")] string? Country { get; set; }
    [JsonIgnore] public string CountryCode => Country ?? throw new InvalidOperationException("Country code is not set on lease.");
    /// <summary>
    ///     Credits are not used in the new AI-Backend, it is always unlimited
    /// </summary>
    [JsonIgnore] public int? Credits => 1_000_000;
}
