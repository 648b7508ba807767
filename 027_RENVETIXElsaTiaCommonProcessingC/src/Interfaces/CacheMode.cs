namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

/// <summary>
/// Determines how local and remote processing cache are used in a request.
/// </summary>
public enum CacheMode
{
  /// <summary>
  /// Use whatever is in cache (priority to local cache). If data doesn't exist in cache, look into datasource and update both local and remote cache.
  /// </summary>
  Default,

  /// <summary>
  /// Skip loading from cache and perform a direct operation. If data exists in cache it will be stored again in both local and remote cache. Useful for forcing update of cached data.
  /// A request uses up the cache quota.
  /// </summary>
  SkipCache,

  /// <summary>
  /// Use only local memory cache (if the data is available). Useful for real-time user interface operations. No quota used up on the server.
  /// </summary>
  RealTimeProcessing,

  /// <summary>
  /// The name the request dispatcher uses for <see cref="Default"/>: cache read first, result cached.
  /// </summary>
  Full = Default,
}
