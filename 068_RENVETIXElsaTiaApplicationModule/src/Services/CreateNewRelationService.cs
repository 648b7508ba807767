/*
 * Lets the user define a new relation type and attach it to a pending link. It proposes a default
 * name, shows the create dialog with the project's colors and, on confirmation, runs one undoable
 * work unit. That unit creates the relation type, applies the chosen color and line type, and
 * assigns the type to the link action from the parameters. It then executes that action alone or
 * after the extra actions passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Fluent;

using RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services
{
  #region class CreateNewRelationService

  public class CreateNewRelationService : ApplicationModules.Common.Services.CreateNewRelationService
  {
    // ************** Abstract ServiceBase Members

    #region overrides

    protected override void InternalExecute(Parameters parameters)
    {
      RelationCategory category = parameters.Category;

      // The localized default name goes through EnsureNameToBeUnique before the dialog shows it.
      RelationTypeNamingRule rule = new RelationTypeNamingRule(parameters.Session.Project, category);
      rule.Name = (string)I18N.I18N.UiStrings.
          CreateNewRelationService__InternalExecute__namingRule_Name.UiString();
      rule.EnsureNameToBeUnique(null);

      CreateRelationTypeDialog dialog = new CreateRelationTypeDialog(rule, parameters.Session.Project.ColorDefinitions.ToList());
      bool? result = parameters.UiService.ShowDialog(dialog);

      // Only an explicit confirmation proceeds; a false or null dialog result does nothing.
      if (result == true)
      {
        string name = dialog.RelationTypeName;
        ColorDefinition color = dialog.SelectedColorDefinition;
        LineTypeItem formalProperty = dialog.SelectedLineType;

        UiString undoMessage = I18N.I18N.UiStrings.CreateNewRelationService__InternalExecute__undo.UiString();
        // Codeable relations get their own undo text; every other category uses the general one.
        if (category == RelationCategory.Codeable)
        {
          undoMessage = I18N.I18N.UiStrings.CreateNewRelationService__InternalExecute__undo2.UiString();
        }

        UiString doneMessage = I18N.I18N.UiStrings.CreateNewRelationService__InternalExecute__done.UiString();

        parameters.UiService.ExecuteWork(false, undoMessage, undoMessage, doneMessage, wu =>
        {
          CreateRelationTypeAction create = new CreateRelationTypeAction(parameters.Session, category, name, string.Empty, string.Empty);
          RelationType relationType = create.Execute(wu);
          // If creation yields no relation type, the work fails before the link is touched.
          if (relationType == null)
          {
            return WorkUnit.WorkOutcome.Failed;
          }

          if (color != null)
          {
            relationType.ColorDefinition = color;
          }

          // A transitive line type sets only IsTransitive; otherwise IsSymmetric is copied from
          // the line type.
          if (formalProperty.IsTransitive)
          {
            relationType.IsTransitive = true;
          }
          else
          {
            relationType.IsSymmetric = formalProperty.IsSymmetric;
          }

          LinkAction setRelationType = parameters.LinkAction;
          setRelationType.RelationType = relationType;

          // A failing rule check fails the work. If validation errors remain, nothing is linked,
          // yet the outcome is still succeeded.
          if (!setRelationType.CheckRules())
          {
            return WorkUnit.WorkOutcome.Failed;
          }

          if (setRelationType.GetValidationErrors().Count() == 0)
          {
            if (parameters.Actions == null || parameters.Actions.Count == 0)
            {
              setRelationType.Execute(wu);
            }
            else
            {
              // The link action is appended to the caller's own list, so that list contains it
              // afterwards. All actions then run in list order, with the new link last.
              List<LinkAction> actions = parameters.Actions;
              actions.Add(setRelationType);
              foreach (LinkAction action in actions)
              {
                action.Execute(wu);
              }
            }
          }

          return WorkUnit.WorkOutcome.Succeeded;
        });
      }
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      return new ServiceMerit(ServiceMerit.MeritEnum.UiBinding);
    }

    #endregion
  }

  #endregion
}
