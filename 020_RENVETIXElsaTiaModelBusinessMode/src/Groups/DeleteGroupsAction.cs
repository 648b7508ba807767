using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups {
  /// <summary>
  ///   Business action to delete a group.
  /// </summary>
  /// <typeparam name="TGroup">Type of group to delete.</typeparam>
  public abstract class DeleteGroupsAction<TGroup>: ProjectBusinessAction<bool, NoExecuteParameters> where TGroup: class {
    #region Fields

    TGroup[] _Groups;
    #endregion

    #region Public interface
    /// <summary>
    ///   Group to delete.
    /// </summary>
    /// <exception cref="ArgumentNullException">if value is null.</exception>
    public IEnumerable<TGroup> Groups {
      get { return _Groups; }
      set {
        // The list must be non-null, non-empty and free of nulls; it is copied so later changes to
        // the source do not alter the groups to delete.
        Contract.RequiresNotNull(value, nameof(value));
        Contract.CollectionMustContainValues( value, nameof( value ) );
        Contract.CollectionMayNotContainNulls( value, nameof( value ) );
        _Groups = value.ToArray();
        ClearValidationResults();
      }
    }

    /// <summary>
    ///   Groups which could not be deleted because they were not emtpy (if FailIfNotEmpty == false)
    /// </summary>
    public List<Group> NotDeletedGroups { get; protected set; }
    #endregion

    /// <summary>
    ///   Creates DeleteGroupsAction.
    /// </summary>
    /// <param name="projectSession">Project session.</param>
    /// <param name="groups">Group to delete.</param>
    public DeleteGroupsAction(ProjectSession projectSession, IEnumerable<TGroup> groups) : base(projectSession) {
      // Assigned first so that the contract checks run before anything else in the action is set
      // up.
      Groups = groups; // Must be done first in ctor!
      NotDeletedGroups = new List<Group>();
    }

    /// <summary>
    ///   This business action requires a transaction to undo.
    /// </summary>
    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// Checks if the group is used
    /// </summary>
    /// <param name="plo">PLO</param>
    /// <returns>List of smart tags using plo</returns>
    protected List<CoreModel.Tag> SmartTagsUsing(Core.ProjectLibraryObject plo) {
      // Collects every smart tag whose query term mentions the object, so the caller can name them
      // all in one error.
      var returnList = new List<CoreModel.Tag>();
      var list=GetSmartTags();
      foreach (var nextSmartTag in list) {
        if (nextSmartTag.GetTerm().Contains(plo))
        {
          returnList.Add(nextSmartTag);
        }
      }
      return returnList;
    }

    /// <summary>
    /// Checks if groups is used in a Query Tool definition 
    /// </summary>
    /// <param name="group">Group to check</param>
    /// <returns>True if a Query Tool definition uses the group</returns>
    protected bool QueryToolsUsingGroup(Group group) {
      var list = BusinessModel.Tags.CreateQueryToolTagAction.GetQueryToolTags(Session);
      // Returns on the first match because the caller only needs to know whether any query tool
      // definition uses the group.
      foreach(var tag in list) {
        if(tag.GetTerm().Contains(group))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Hands <paramref name="keep"/> each smart group of <see cref="Groups"/> for which <paramref name="isKept"/>
    /// holds, until no further one is kept: a smart group that stays in the project keeps the groups
    /// its query uses, and these may be smart groups of the deletion in turn.
    /// </summary>
    protected void KeepSmartGroupsInUse(Func<TGroup, bool> isKept, Action<TGroup> keep) {
      var candidates = Groups.Where(g => g is Group { IsSmart: true }).ToList();
      bool added;
      do {
        added = false;
        foreach (var smart in candidates.ToList()) {
          if (!isKept(smart))
            continue;
          keep(smart);
          candidates.Remove(smart);
          added = true;
        }
      }
      while (added);
    }

    /// <summary>
    /// Returns list of all smart tags in project.
    /// </summary>
    protected List<CoreModel.Tag> GetSmartTags() {
      var returnList = new List<CoreModel.Tag>();
      foreach(var tag in Session.Project.Tags) {
        if (tag.HasQuery())
          returnList.Add(tag);
      }
      return returnList;
    }
  }
}
