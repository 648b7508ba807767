using NLog;
using System;
using RENVETIX.ElsaTia.Common.Configuration;
using System.Collections.Generic;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Licensing;

public sealed class Settings
{
    public const string AudienceUrl = "https://api.elsatia.com";
    public const string JwtPublicKey = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA22Y7dodselhgNh0y03WGyG1Z73fH3Bpoa6VO3GsgziVvnyTdq09ZS3aG9rNJV94ypl3h8b3Ubl53wUDLY8KjkpZoPqvl/rT1mkTf/rdOyVOzph9C5dzAAUDXTJu1nu8Nn5P8tkDJa49it11u+hXriGa9L81fCyVTeY7HUvnxja6uzGUpjP40obiAELrp+DgIiv+/GxwO7fzvFjfvenhG5YfMXXeHRCoDAGCfJG39xZ65Kqx4QX7dL/d08w1QDnyOS3bh+pL0iQMkop6R8Zf4NWgP9sli6NiEDCBnIUzD+tyMB+a0+OP3oxL9YtmDuOMiExb/CdeJZWrEn1YbOHQQswIDAQAB";
    public const string Scope = "openid email profile offline_access";
    public const string Realm = "Username-Password-Authentication";
    public static readonly System.Uri RedirectUri = new("elsatia://elsatia.com/authenticated");
    private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

    ///<summary>
    /// The maximum supported stage.
    /// </summary>
    public static BackendStage MaxSupportedStage => BackendStage.Production;

    /// <summary>
    /// Auth0 authentication URL derived from the configured issuer.
    /// </summary>
    public string AuthenticationUrl
    {
        get
        {
            // Stage parameters that name the sign-in server take the place of the configured issuer.
            if (!string.IsNullOrWhiteSpace(StageParameters.AuthenticationUrl))
                return StageParameters.AuthenticationUrl.TrimEnd('/');

            // Reading Stage here has no effect on the result; the issuer key is the same for every
            // stage.
            _ = Stage;
            var subTenant = "";
            var issuer = ApplicationConfiguration.GetKey("Auth0.Issuer" + subTenant);

            // A missing or blank Auth0.Issuer throws on every read, including from ToString.
            if (issuer == null || String.IsNullOrWhiteSpace(issuer))
            {
                throw new System.InvalidOperationException("Auth0 Issuer is not configured.");
            }

            return "https://" + issuer;
        }
    }

    /// <summary>
    /// Auth0 client ID for current client and stage.
    /// </summary>
    public string ClientId => (string.IsNullOrWhiteSpace(StageParameters.ClientId) ? null : StageParameters.ClientId)
        ?? ApplicationConfiguration.Get<ClientIdConfigurationParameter>()
        ?? throw new InvalidOperationException($"{nameof(ClientIdConfigurationParameter)} is not defined.");

    /// <summary>
    /// License service base URL
    /// </summary>
    public string LicenseServiceUrl => string.IsNullOrWhiteSpace(StageParameters.LicenseServiceUrl)
        ? "https://my.elsatia.com"
        : StageParameters.LicenseServiceUrl.TrimEnd('/');

    /// <summary>
    /// Gets the URI of the web site presenting users with a login dialog.
    /// </summary>
    public System.Uri LoginUri => new(AuthenticationUrl + "/login");

    /// <summary>
    /// The unique machine ID of this computer, the client app is running on.
    /// </summary>
    public string UniqueMachineId { get; }

    /// <summary>
    /// The client application version (like 3.4 or 14.2), neither build no revision.
    /// </summary>
    public string ApplicationVersion { get; }

    /// <summary>
    /// The roaming work directory of the application (json files etc), that is "AppData\Roaming" on Windows
    /// usually.
    /// </summary>
    public string RoamingWorkDir { get; }

    /// <summary>
    /// The non-roaming work directory of the application (databases etc), that is "AppData\Local" on Windows
    /// usually.
    /// </summary>
    public string NonRoamingWorkDir { get; }

    public BackendStage Stage { get; }

    /// <summary>
    /// A set of parameters that defines the stage without needing to have the Stage defined.
    /// </summary>
    public StageParameters StageParameters { get; }

    /// <summary>
    /// Creates a settings object.
    /// </summary>
    /// <param name="workDir">The data directory where application data is meant to be stored. Creates it, if it does not exist yet.</param>
    /// <param name="uniqueMachineId">A computer-based large unique key.</param>
    /// <param name="applicationVersion">The client application version.</param>
    /// <param name="stage">A stage identifier used to determine the back-end to communitcate with.</param>
    /// <param name="stageParameters">Stage parameters in case <paramref name="stage"/> is set to <see cref="BackendStage.Undefined"/>.</param>
    public Settings(string workDir, string uniqueMachineId, string applicationVersion
        , BackendStage stage = BackendStage.Staging, StageParameters stageParameters = new())
        : this(roamingWorkDir: workDir, nonRoamingWorkDir: workDir, uniqueMachineId: uniqueMachineId
            , applicationVersion: applicationVersion, stage: stage, stageParameters: stageParameters)
    {
        if (Log.IsTraceEnabled)
            Log.Trace("Created settings for {Stage} stage.", stage);
    }

    /// <summary>
    /// Defaults to FromLease unless set in an object initializer.
    /// </summary>
    public BackendStage PreferredServerlessCoreStage { get; init; } = BackendStage.FromLease;


    /// <summary>
    /// Creates a settings object.
    /// </summary>
    /// <param name="roamingWorkDir">The roaming data directory where application data is meant to be stored, e.g. "AppData/Roaming/". Creates it, if it does not exist yet.</param>
    /// <param name="nonRoamingWorkDir">The non-roaming data directory where application data is meant to be stored, e.g. "AppData/Local". Creates it, if it does not exist yet.</param>
    /// <param name="uniqueMachineId">A computer-based large unique key.</param>
    /// <param name="applicationVersion">The client application version.</param>
    /// <param name="stage">A stage identifier used to determine the back-end to communitcate with.</param>
    /// <param name="stageParameters">Stage parameters in case <paramref name="stage"/> is set to <see cref="BackendStage.Undefined"/>.</param>
    public Settings(string roamingWorkDir, string nonRoamingWorkDir, string uniqueMachineId, string applicationVersion
        , BackendStage stage = BackendStage.Staging, StageParameters stageParameters = new())
    {
        Stage = stage;

        // Both directories are created at construction if missing, so constructing Settings has
        // file-system side effects.
        RoamingWorkDir = GetEffectiveWorkDir(workDir: roamingWorkDir, stage: stage);
        NonRoamingWorkDir = GetEffectiveWorkDir(workDir: nonRoamingWorkDir, stage: stage);
        UniqueMachineId = uniqueMachineId;

        StageParameters = stageParameters;

        var versionComponents = applicationVersion.Split('.');

        // Split always returns at least one element, so this branch is always taken.
        if (versionComponents.Length > 0)
        {
            int.TryParse(s: versionComponents[0], result: out var major);
            var minor = 0;

            if (versionComponents.Length > 1)
            {
                int.TryParse(s: versionComponents[1], result: out minor);
            }

            ApplicationVersion = $"{major}.{minor}";
        }
        else
        {
            throw new InvalidDataException(message: "Expected application version in format majorVersion.minorVersion, but got " + applicationVersion);
        }
    }

    private static string GetEffectiveWorkDir(string workDir, BackendStage stage)
    {
        // Empty or whitespace paths are rejected before any directory is created.
        Contract.RequiresNotEmptyOrWhiteSpace(workDir, nameof(workDir));

        if (!Directory.Exists(path: workDir))
        {
            Directory.CreateDirectory(path: workDir);
        }

        return workDir;
    }

    /// <summary>
    /// Generates a string dump that can be used for debugging purposes (like when a bug report gets created).
    /// </summary>
    public override string ToString()
    {
        // ToString reads ClientId and AuthenticationUrl, so it throws when either is not
        // configured.
        return
            $"{GetType().Name} Stage: {Stage}, Client-Id: {ClientId}, App-Ver: {ApplicationVersion}" +
            $", RoamingDir: {RoamingWorkDir}, NonRoamingDir: {NonRoamingWorkDir}, Auth0-Url: {AuthenticationUrl}" +
            $", My-Url: {LicenseServiceUrl}, Machine-Id: {UniqueMachineId} ";
    }

    /// <summary>
    /// The list of ports we try to use when starting our OAuth callback http server. Trying multiple ports in case
    /// the first one is already in use.
    /// </summary>
    public static IList<int> UsableCallbackPorts = new List<int> { 30705, 21115 };

    /// <summary>
    /// Client id when using <see cref="BackendStage.Testing"/>.
    /// </summary>
    private sealed class ClientIdTestingConfigurationParameter : ConfigurationParameter
    {
        public ClientIdTestingConfigurationParameter() : base(key: "License.ClientId.Testing")
        {
        }
    }
    /// <summary>
    /// Client id when using <see cref="BackendStage.Staging"/>.
    /// </summary>
    private sealed class ClientIdStagingConfigurationParameter : ConfigurationParameter
    {
        public ClientIdStagingConfigurationParameter() : base(key: "License.ClientId.Staging")
        {
        }
    }
    /// <summary>
    /// Client id when using <see cref="BackendStage.Release"/>.
    /// </summary>
    private sealed class ClientIdConfigurationParameter : ConfigurationParameter
    {
        public ClientIdConfigurationParameter() : base(key: "License.ClientId")
        {
        }
    }

    public sealed class BackendStageConfigurationParameter : ConfigurationParameter
    {
        public BackendStageConfigurationParameter() : base(key: "BackendStage", defaultValue: "Release")
        {
        }

        protected override string HelpInfo => "Valid values are: Testing, Staging, Release";

        public override string ValidatedValue(string value)
        {
            // Only the first letter counts, case-insensitively: "stage" maps to Staging. An empty
            // value throws in Substring before the default can apply.
            return value.ToUpper().Substring(0, 1) switch
            {
                "T" => "Testing",
                "S" => "Staging",
                "R" => "Release",
                _ => UseDefaultValue(value)
            };
        }
    }
}
