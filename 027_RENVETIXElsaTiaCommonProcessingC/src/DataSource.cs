/*
 * Names where a loaded value came from: newly created, remote cache or local cache.
 */
namespace RENVETIX.ElsaTia.Common.ProcessingCloud;

public enum DataSource
{
  CreatedNew,
  RemoteCache,
  LocalCache,
}
