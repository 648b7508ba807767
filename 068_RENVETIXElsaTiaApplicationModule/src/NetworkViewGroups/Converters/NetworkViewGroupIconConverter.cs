using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups.Converters
{
  /// <summary>
  /// Chooses the icon of a network group, as the document group icon converter does for document
  /// groups.
  /// </summary>
  public static class NetworkViewGroupIconConverter
  {
    /// <summary>
    /// The smart network group icons for a smart group, each with a commented variant.
    /// </summary>
    public static string GetImageName(bool isSmart, bool containsComment)
    {
      if (isSmart)
      {
        return containsComment ? "UI/Entities/SmartNetworkGroup_Commented".NlsNeutral() : "UI/Entities/SmartNetworkGroup".NlsNeutral();
      }

      return containsComment ? "UI/Entities/NetworkGroup_Commented".NlsNeutral() : "UI/Entities/NetworkGroup".NlsNeutral();
    }
  }
}
