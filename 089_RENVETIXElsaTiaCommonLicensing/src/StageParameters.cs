/*
 * Holds optional overrides for a backend stage: sign-in URL, client ID, client secret, license
 * service URL and database connect string. Settings prefers the sign-in URL, client ID and license
 * URL over configured defaults.
 */
namespace RENVETIX.ElsaTia.Common.Licensing;

public struct StageParameters
{
    public StageParameters(string? authenticationUrl, string? clientId, string? clientSecret, string? licenseServiceUrl
        , string? databaseConnectString)
    {

        AuthenticationUrl = authenticationUrl;
        ClientId = clientId;
        ClientSecret = clientSecret;
        LicenseServiceUrl = licenseServiceUrl;
        DatabaseConnectString = databaseConnectString;
    }

    /// <summary>
    /// Settings treats null or whitespace as no override; a default StageParameters value leaves
    /// every property null.
    /// </summary>
    public string? AuthenticationUrl { get; set; }
    public string? ClientId { get; set; }
    public string? ClientSecret { get; set; }
    public string? LicenseServiceUrl { get; set; }
    public string? DatabaseConnectString { get; set; }
}
