/*
 * Orders entities by their group names and builds a text sort term from those names. Compare sorts
 * each entity's groups by name and compares them position by position. CreateSortTerm joins
 * bracketed group names for documents, memos, tags and network views only.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;

public class EntityGroupComparer : IComparer<Entity>
{
  #region Methods

  public int Compare(Entity x, Entity y)
  {
    List<Model.CoreModel.Groups.Group> xGroups = x.Groups().OrderBy(g => g.Name).ToList();
    List<Model.CoreModel.Groups.Group> yGroups = y.Groups().OrderBy(g => g.Name).ToList();

    // Only positions both lists share are compared. For example, x [A,C] against y [A,B] differs
    // at index 1, and the result comes from comparing C with B.
    int min = Math.Min(xGroups.Count, yGroups.Count);
    for (int i = 0; i < min; i++)
    {
      if (xGroups[i].Name != yGroups[i].Name)
        return string.Compare(xGroups[i].Name, yGroups[i].Name);
    }
    // both entities start the same and one has unused groups left
    if (yGroups.Count > min)
      return -1;
    // Reaching this point, x is the longer list, so it sorts after y. A shorter prefix list sorts
    // first, so [A] comes before [A,B].
    if (xGroups.Count > min)
      return 1;

    return 0;
  }

  #endregion Methods
}

public class EntityGroupSortExpression
{
  #region Methods

  public static string CreateSortTerm(Entity entity)
  {
    // Every other entity kind gets an empty term.
    if (entity is Document || entity is Memo || entity is Tag || entity is NetworkView)
      return BuildSortTerm(entity.Groups().OrderBy(g => g.Name));

    return string.Empty;
  }

  private static string BuildSortTerm(IEnumerable<Model.CoreModel.Groups.Group> groups)
  {
    string expression = string.Empty;
    const int limit = 400;
    foreach (Model.CoreModel.Groups.Group group in groups)
    {
      string term = $"[{group.Name}]".NlsNeutral();
      // Only the first term gets a leading space. The first term that would push the length past
      // 400 stops the loop, which drops that group and every later one.
      if (string.IsNullOrEmpty(expression))
        term = UiString.Space + term;
      if (expression.Length + term.Length > limit)
        return expression;

      expression += term;
    }
    return expression;
  }

  #endregion Methods
}
