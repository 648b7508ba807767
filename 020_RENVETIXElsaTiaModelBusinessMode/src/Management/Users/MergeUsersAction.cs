/*
 * Merges source users into a target user by repointing every reference to them. Execution walks
 * each concrete class of the model definition. For each class with many-to-one relations to User,
 * it visits every cached object and sets any relation that points at a source user to the target.
 * It then merges comments through ManageCodeHelper in the same work unit. Validation rejects
 * merging a user into itself and any built-in user on either side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using NLog;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class MergeUsersAction : ProjectBusinessAction<bool, NoExecuteParameters>
  {
    public IEnumerable<User> SourceUsers { get; }

    public User TargetUser { get; }

    /// <summary>
    /// A null params array becomes empty and then faces the same contract checks as the sequence
    /// overload.
    /// </summary>
    public MergeUsersAction(ProjectSession projectSession, User targetUser, params User[] sourceUsers)
      : this(projectSession, targetUser, (IEnumerable<User>)(sourceUsers ?? Array.Empty<User>()))
    {
    }

    public MergeUsersAction(ProjectSession projectSession, User targetUser, IEnumerable<User> sourceUsers)
      : base(projectSession)
    {
      Contract.RequiresNotNull(targetUser, nameof(targetUser));
      Contract.RequiresNotNull(sourceUsers, nameof(sourceUsers));
      Contract.CollectionMayNotContainNulls(sourceUsers, nameof(sourceUsers));
      Contract.CollectionMustContainValues(sourceUsers, nameof(sourceUsers));

      TargetUser = targetUser;
      SourceUsers = sourceUsers;
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// These checks do not stop early, so one merge can report several errors, for example one
    /// BuiltInUserError per built-in source user.
    /// </summary>
    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      if (SourceUsers.Contains(TargetUser))
      {
        ValidationErrors.Add(new CannotMergeUserIntoItselfError());
      }

      if (TargetUser.IsBuiltInUser())
      {
        ValidationErrors.Add(new BuiltInUserError(TargetUser.Name));
      }

      foreach (User user in SourceUsers.Where(user => user.IsBuiltInUser()))
      {
        ValidationErrors.Add(new BuiltInUserError(user.Name));
      }
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      // The hash set keeps the membership test per relation cheap. Classes with no User relations
      // are skipped, so their caches are not scanned.
      HashSet<IModelObject> users = new HashSet<IModelObject>(SourceUsers);
      foreach (ClassDefinition classDefinition in AtlasModelDefinition.Current.Classes)
      {
        if (!classDefinition.IsAbstract)
        {
          IManyToOneRelationDefinition<User>[] manyToOnes = classDefinition.AllManyToOneRelations.Values.OfType<IManyToOneRelationDefinition<User>>().ToArray();
          if (manyToOnes.Length > 0)
          {
            // If one object holds two User relations, say owner and author, both pointing at
            // source users, both are set to the target.
            foreach (ProjectLibraryObject entity in CurrentLibrary.Repository.GetCache(classDefinition.Type).GetItems())
            {
              foreach (IManyToOneRelationDefinition<User> manyToOne in manyToOnes)
              {
                IModelObject user = manyToOne.GetRelatedObject(entity);
                if (users.Contains(user))
                {
                  manyToOne.SetRelatedObject(entity, TargetUser);
                }
              }
            }
          }
        }
      }

      MergeUserComments(executeParameters.WorkUnit);

      return true;
    }

    private void MergeUserComments(WorkUnit wu)
    {
      ManageCodeHelper manageCodeHelper = new ManageCodeHelper(Session, wu);
      manageCodeHelper.MergeComments(TargetUser, SourceUsers, wu);
    }
  }
}
