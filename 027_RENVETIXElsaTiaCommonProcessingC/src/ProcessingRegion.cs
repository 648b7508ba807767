namespace RENVETIX.ElsaTia.Common.ProcessingCloud;

/// <summary>
/// A geographic area where resources are stored.
/// </summary>
public enum ProcessingRegion
{
  /// <summary>
  /// The European Union
  /// </summary>
  EuropeanUnion,

  /// <summary>
  /// The United States of America
  /// </summary>
  UnitedStates,
}
