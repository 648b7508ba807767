/*
 * Works out the backend's base address and the service addresses built from it by adding a fixed
 * path. The Europe region takes priority. Otherwise a configured base URL replaces the built-in
 * production default.
 */
using RENVETIX.ElsaTia.Common.Configuration;

namespace RENVETIX.ElsaTia.Common.Licensing;

public static class CydavioSettings
{
    private const string SandboxBaseUrl = "https://api-sbx.vantory.example";
    private const string ProductionBaseUrl = "https://api.vantory.example";
    private const string ProductionBaseUrlEurope = "https://api-eu.vantory.example";

    private sealed class BaseUrlConfigurationParameter : ConfigurationParameter
    {
        public BaseUrlConfigurationParameter() : base("Cydavio.BaseUrl", null)
        {
        }
    }

    private sealed class BaseUrlTestingConfigurationParameter : ConfigurationParameter
    {
        public BaseUrlTestingConfigurationParameter() : base("Cydavio.BaseUrl.Testing", null)
        {
        }
    }

    private sealed class BaseUrlStagingConfigurationParameter : ConfigurationParameter
    {
        public BaseUrlStagingConfigurationParameter() : base("Cydavio.BaseUrl.Staging", null)
        {
        }
    }

    /// <summary>
    /// For the Europe region the European constant is returned even when Cydavio.BaseUrl is set.
    /// Otherwise a configured value is used, without its trailing slashes, and the production
    /// constant is the fallback.
    /// </summary>
    public static string BaseUrl(BackendStage stage, CydavioServerRegion region = CydavioServerRegion.UnitedStates)
    {
        if (region == CydavioServerRegion.Europe)
            return ProductionBaseUrlEurope;

        return Configured<BaseUrlConfigurationParameter>()
               ?? ProductionBaseUrl;
    }

    /// <summary>
    /// Each derived URL adds its path to BaseUrl's result. That result has no trailing slash, so a
    /// configured base ending in '/' still gives one separator.
    /// </summary>
    public static string HttpBrokerUrl(BackendStage stage, CydavioServerRegion region = CydavioServerRegion.UnitedStates) =>
        BaseUrl(stage, region) + "/http-broker";

    public static string ConversationalAiUrl(BackendStage stage, CydavioServerRegion region = CydavioServerRegion.UnitedStates) =>
        BaseUrl(stage, region) + "/conversational-ai";

    public static string CloudDriveUrl(BackendStage stage, CydavioServerRegion region = CydavioServerRegion.UnitedStates) =>
        BaseUrl(stage, region) + "/cloud-drive";

    /// <summary>
    /// A null, empty or whitespace value becomes null so the caller's ?? fallback applies. TrimEnd
    /// removes every trailing slash, not just one.
    /// </summary>
    private static string Configured<TParameter>() where TParameter : ConfigurationParameter, new()
    {
        var value = ApplicationConfiguration.Get<TParameter>();

        return string.IsNullOrWhiteSpace(value)
            ? null
            : value.TrimEnd('/');
    }
}
