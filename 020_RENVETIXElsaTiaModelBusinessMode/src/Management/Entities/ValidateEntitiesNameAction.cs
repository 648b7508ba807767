/*
 * Normalizes entity names. Execution runs each non-empty name through
 * EntityNameFormatter.ReplaceAndStripCharacters and keeps only the names that change. For each
 * kept entity, the caller-supplied getter returns a naming rule, a unique rule also resolves
 * clashes, and the entity takes the rule's ConformingName. Execution returns true only when at
 * least one entity was renamed.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

/// <summary>
/// Validates that the name of an entity conform to the value name format.
/// Updates the entity name if its not
/// </summary>
public class ValidateEntitiesNameAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
   private Entity[] _Entities;
   private readonly Func<Entity, string, NamingRule> NamingRuleGetter;

   public IEnumerable<Entity> Entities
   {
      get => _Entities;
      set
      {
         Contract.RequiresNotNull(value, "value");
         Contract.CollectionMayNotContainNulls(value, "value");
         // The sequence is copied into an array, so later enumeration does not rerun a lazy query.
         // Results are cleared on every assignment, even when the same reference is assigned
         // again.
         _Entities = value.ToArray();
         ClearValidationResults();
      }
   }

   public ValidateEntitiesNameAction(ProjectSession projectSession, IEnumerable<Entity> entities, Func<Entity, string, NamingRule> namingRuleGetter)
      : base(projectSession)
   {
      Entities = entities;
      NamingRuleGetter = namingRuleGetter;
   }

   protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

   protected override void InternalCheckRules()
   {
      base.InternalCheckRules();
   }

   protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
   {
      List<(Entity entity, string newName)> entitiesToUpdate = new();

      foreach (var entity in Entities)
      {
         var entityName = entity.Name;
         // Null or empty names are left as they are and are never passed to the formatter.
         if (string.IsNullOrEmpty(entityName))
         {
            continue;
         }

         var newName = EntityNameFormatter.ReplaceAndStripCharacters(entityName);
         if (entityName.Equals(newName))
         {
            continue;
         }

         entitiesToUpdate.Add((entity, newName));
      }

      // False tells the caller that nothing needed changing.
      if (!entitiesToUpdate.Any())
      {
         return false;
      }

      foreach (var (entity, newName) in entitiesToUpdate)
      {
         var namingRule = NamingRuleGetter(entity, newName);
         namingRule.Name = newName;
         if (namingRule is UniqueNamingRule uniqueNamingRule)
         {
            // The return value is not used here; the final name is read from ConformingName below.
            uniqueNamingRule.EnsureNameToBeUnique(true, entity);
         }

         entity.Name = namingRule.ConformingName;
      }

      return true;
   }
}
