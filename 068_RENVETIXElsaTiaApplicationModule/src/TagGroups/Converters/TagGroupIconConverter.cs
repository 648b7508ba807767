using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups.Converters
{
  /// <summary>
  /// Chooses the icon of a code group, as the document group icon converter does for document
  /// groups.
  /// </summary>
  public static class TagGroupIconConverter
  {
    /// <summary>
    /// The smart code group icons for a smart group, each with a commented variant.
    /// </summary>
    public static string GetImageName(bool isSmart, bool containsComment)
    {
      if (isSmart)
      {
        return containsComment ? "UI/Entities/SmartCodeGroup_Commented".NlsNeutral() : "UI/Entities/SmartCodeGroup".NlsNeutral();
      }

      return containsComment ? "UI/Entities/CodeGroup_Commented".NlsNeutral() : "UI/Entities/CodeGroup".NlsNeutral();
    }
  }
}
