using RENVETIX.ElsaTia.Common.Configuration;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud;

/// <summary>
/// Names the "ProcessingCloudConnection" configuration setting, whose default is null;
/// IStorageProvider.Setup reads it as the storage connection URI.
/// </summary>
internal sealed class ProcessingCloudConnectionConfigurationParameter : ConfigurationParameter
{
    public ProcessingCloudConnectionConfigurationParameter() : base("ProcessingCloudConnection", null) { }
}
