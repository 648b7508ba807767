/*
 * Names the RedisConnectionString setting, default null, read by cache and queue setup.
 */
using RENVETIX.ElsaTia.Common.Configuration;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.Common.Caching;

[PublicAPI]
public sealed class RedisConfigurationParameter() : ConfigurationParameter("RedisConnectionString", defaultValue: null!);
