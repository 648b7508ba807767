using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups {
  /// <summary>
  /// Group used in smart group error.
  /// </summary>
  public class GroupUsedInQueryError: ValidationError {
    readonly List<string> SmartGroupNames;

    /// <summary>
    /// Name of group
    /// </summary>
    public string GroupName { get; }

    /// <summary>
    /// GroupUsedInQueryError ctor
    /// </summary>
    /// <param name="groupName">Group name</param>
    /// <param name="smartGroupNames">Smart group names</param>
    public GroupUsedInQueryError(string groupName, List<string> smartGroupNames) {
      GroupName = groupName;
      SmartGroupNames = smartGroupNames;
    }

    /// <summary>
    /// Returns error text.
    /// </summary>
    public override UiString DefaultErrorText {
      get
      {
        string groups;
        // One smart group is named inline in quotes; two or more are listed one per line, each
        // after a newline and a tab.
        if (SmartGroupNames.Count == 1) {
          groups = string.Format(StringExtensions.NlsNeutral("\"{0}\""), SmartGroupNames.FirstOrDefault());
          return string.Format(UiStrings.GroupUsedInQueryError__The_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_the_smart_group, GroupName, groups).UiString();
        }
        string s = string.Empty;
        foreach (string  group in SmartGroupNames)
        {
          // Each name gets its own prefix, so the list starts with a line break, e.g. two names
          // give "\n\tA\n\tB".
          s += StringExtensions.NlsNeutral("\n\t") + group;
        }

        groups = s;

        return string.Format(UiStrings.GroupUsedInQueryError__The_group_〳0〵_is_used_in_the_following_smart, GroupName, groups).UiString();
      }
    }
    
  }

  /// <summary>
  /// Group used in smart code error.
  /// </summary>
  public class GroupUsedInSmartCodeError : ValidationError {
    readonly List<string> SmartCodeNames;

    /// <summary>
    /// Name of group
    /// </summary>
    public string GroupName { get; }

    /// <summary>
    /// GroupUsedInSmartCodeError ctor
    /// </summary>
    /// <param name="groupName">Group name</param>
    /// <param name="smartGroupNames">Smart code names</param>
    public GroupUsedInSmartCodeError(string groupName, List<string> smartGroupNames) {
      GroupName = groupName;
      SmartCodeNames = smartGroupNames;
    }

    /// <summary>
    /// Returns error text.
    /// </summary>
    public override UiString DefaultErrorText {
      get
      {
        string smartCodes;
        // Same layout as the smart group error: one name quoted inline, otherwise one indented
        // line per name.
        if (SmartCodeNames.Count == 1) {
          smartCodes = string.Format(StringExtensions.NlsNeutral("\"{0}\""), SmartCodeNames.FirstOrDefault());
          return (string.Format(UiStrings.GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_smart_code, GroupName, smartCodes)).UiString();
        }
        string s = string.Empty;
        foreach (string group in SmartCodeNames) {
          s += StringExtensions.NlsNeutral("\n\t") + group;
        }

        smartCodes = s;
        return (string.Format(UiStrings.GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_following_smart, GroupName, smartCodes)).UiString();
      }
    }
  }

  /// <summary>
  /// Group used in scope error.
  /// </summary>
  public class GroupUsedInScopeError : ValidationError {
    /// <summary>
    /// Name of group
    /// </summary>
    public string GroupName { get; }

    /// <summary>
    /// GroupUsedInScopeError ctor
    /// </summary>
    /// <param name="groupName">Group name</param>
    public GroupUsedInScopeError(string groupName) {
      GroupName = groupName;
    }

    /// <summary>
    /// Returns error text.
    /// </summary>
    public override UiString DefaultErrorText {
      get
      {
        return string.Format(UiStrings.GroupUsedInScopeError__The_group_〳0〵_is_part_of_the_scope_in, GroupName).UiString();
      }
    }
  }

  /// <summary>
  /// Group used in Query Edit error.
  /// </summary>
  public class GroupUsedInQueryEditorError : ValidationError {
    private Group AffectedGroup;
    /// <summary>
    /// GroupUsedInQueryEditorError ctor
    /// </summary>
    /// <param name="affected">Affected group</param>
    public GroupUsedInQueryEditorError(Group affected) {
      AffectedGroup = affected;
    }

    /// <summary>
    /// Returns error text.
    /// </summary>
    public override UiString DefaultErrorText {
      get {
        // Document and code groups get their own wording; any other group type falls back to the
        // general text.
        if (AffectedGroup is DocumentGroup)
          return string.Format(UiStrings.GroupUsedInQueryEditorError__The_document_group_〳0〵_is_used_in_the_scope, AffectedGroup.Name).UiString();
        if (AffectedGroup is TagGroup)
          return string.Format(UiStrings.GroupUsedInQueryEditorError__The_code_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_used_in_an_open, AffectedGroup.Name).UiString();
        return string.Format(UiStrings.GroupUsedInQueryEditorError__The_group_〳0〵_is_used_in_an_open_query, AffectedGroup.Name).UiString();
      }
    }
  }
}
