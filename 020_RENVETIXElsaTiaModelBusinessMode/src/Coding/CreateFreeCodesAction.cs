/*
 * Checks and then creates a batch of free-code tags, one per name, placed under an optional parent
 * tag or filed in a folder. InternalCheckRules rejects variable and variable-value types and
 * checks that the type fits the parent. It then picks a naming rule scoped to the parent tag or to
 * a folder, and validates every name against it. InternalExecute reuses the Rule field that the
 * check stored, so the check must run before execution. Setting an input property clears earlier
 * validation results so the check runs again.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
   public class CreateFreeCodesAction : ProjectBusinessAction<IReadOnlyList<Tag>, NoExecuteParameters>
   {
      /// <summary>
      /// Each name yields one tag, and each name is validated against this whole list, so the rule
      /// also sees the names created alongside it.
      /// </summary>
      private List<string> _CodeNames = new List<string>();
      /// <summary>
      /// Assigned only in InternalCheckRules and read again in InternalExecute; its Name is
      /// overwritten for every code name before use.
      /// </summary>
      private TagNamingRule Rule;

      public IReadOnlyList<string> CodeNames
      {
         get => _CodeNames.AsReadOnly();
         set
         {
            // The setter copies the list, so later changes to the caller's collection do not
            // affect this action, and it always clears validation, even for an equal list.
            _CodeNames = new List<string>(value);
            ClearValidationResults();
         }
      }

      private EffectiveType _EffectiveType;
      public EffectiveType EffectiveType
      {
         get => _EffectiveType;
         set
         {
            // Validation is cleared only when the value really changes, so assigning the same type
            // again keeps earlier results.
            bool changed = _EffectiveType != value;
            _EffectiveType = value;
            if (changed)
            {
               ClearValidationResults();
            }
         }
      }

      private Tag _ParentTag;
      public Tag ParentTag
      {
         get => _ParentTag;
         set
         {
            bool changed = _ParentTag != value;
            _ParentTag = value;
            if (changed)
            {
               ClearValidationResults();
            }
         }
      }

      private Folder _Folder;
      public Folder Folder
      {
         get => _Folder;
         set
         {
            bool changed = _Folder != value;
            _Folder = value;
            if (changed)
            {
               ClearValidationResults();
            }
         }
      }



      public CreateFreeCodesAction(ProjectSession session)
         : base(session)
      {
      }

      /// <summary>
      /// Creates a code at a specific location in the model.
      /// </summary>
      public CreateFreeCodesAction(ProjectSession session, IEnumerable<string> codeNames, EffectiveType effectiveType = EffectiveType.Code, Tag parent = null)
         : this(session)
      {
         Contract.RequiresNotNull(codeNames, nameof(codeNames));

         EffectiveType = effectiveType;
         ParentTag = parent;
         _CodeNames.AddRange(codeNames);
      }



      protected override void InternalCheckRules()
      {
         base.InternalCheckRules();
         // Each failed check returns at once, so later checks and the naming rule are not
         // evaluated on an invalid type or parent.
         if (EffectiveType == EffectiveType.Variable || EffectiveType == EffectiveType.VariableValue)
         {
            ValidationErrors.Add(new CannotCreateVariableOrVariableValueError());
            return;
         }

         var parentEffectiveTypeProblem = Tag.CheckEffectiveTypeAndParent(EffectiveType, ParentTag);
         if (parentEffectiveTypeProblem != null)
         {
            ValidationErrors.Add(new ParentEffectiveTagMismatchError(parentEffectiveTypeProblem));
            return;
         }

         // A category or variable parent makes names unique within that parent's scope; otherwise,
         // including when there is no parent, uniqueness is checked within a folder.
         if (ParentTag != null && (ParentTag.EffectiveType == EffectiveType.Category || ParentTag.EffectiveType == EffectiveType.Variable))
         {
            // Note: Category codes are not context codes, but can contain context codes.
            Rule = TagNamingRule.WithParentTagScopeForCodes(this.CurrentProject, ParentTag);
         }
         else
         {
            // With no Folder set, the project's tag folder is used; InternalExecute uses the same
            // fallback, so tags are filed where their names were checked.
            Guid folderId = Folder?.Id ?? this.CurrentProject.TagFolderId;
            Rule = TagNamingRule.WithFolderScope(this.CurrentProject, folderId);
         }

         foreach (var codeName in _CodeNames)
         {
            // The shared rule is reused, so its Name must be set before each validation.
            Rule.Name = codeName;
            AddValidationResults(Rule.ValidateName(_CodeNames));
         }
      }

      protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

      protected override IReadOnlyList<Tag> InternalExecute(BusinessActionExecuteParameters executeParameters)
      {
         var result = new List<Tag>();
         foreach (var codeName in _CodeNames)
         {
            Rule.Name = codeName;
            // ConformingName is derived by the rule from the Name just set, so each tag gets the
            // name as the rule validated it.
            var newTag = Tag.CreateTag(this.CurrentProject, Rule.ConformingName, Author, Owner, TagType.FreeCode, parent: ParentTag, effectiveType: this.EffectiveType);

            // Codes under a category or variable take over the parent's color definition.
            if (ParentTag != null && ParentTag.RepresentCategoryOrVariable())
            {
               newTag.ColorDefinition = ParentTag.ColorDefinition;
            }

            if (newTag.RepresentKindOfValue())
            {
               // The folder filing must be done by the parent Tag!
               newTag.Folder = null;
            }
            else
            {
               newTag.Folder = Folder ?? this.CurrentProject.TagFolder;
            }

            result.Add(newTag);
         }

         return result;
      }
   }
}
