/*
 * Plans the migration work that repairs illegal characters in PDF-derived names and in word lists
 * for an existing project. A work item is registered with the plan for each of two project flags
 * that is not yet set. Each item runs its validation actions and then sets its own flag, so a
 * later run of the plan skips work that is already done. If the session has no project, nothing is
 * registered.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services.Migration
{
  internal class GenerateProjectIllegalCharsByPDFMigrationPlanService : GenerateProjectMigrationPlanService
  {
    protected override void ExecuteOverride(ProjectMigrationPlan parameters)
    {
      Model.CoreModel.Project project = parameters.Session?.Project;

      if (project is null)
        return;

      // The values 1500 and 1550 are passed to RegisterItem as given. The two flag checks are
      // independent, so either item can be registered without the other.
      if (!project.ProjectFlags.HasFlag(Model.CoreModel.Project.ProjectFlagsEnum.ValidatedPDFIllegalCharacters))
      {
        parameters.RegisterItem(1500, UiStrings.GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Names.UiString(),
          workUnit => RepairPDFIumSoftHyphenChaos(parameters.Session, workUnit));
      }

      if (!project.ProjectFlags.HasFlag(Model.CoreModel.Project.ProjectFlagsEnum.ValidatedPDFWordlistIllegalCharacters))
      {
        parameters.RegisterItem(1550, UiStrings.GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Word_Lists.UiString(),
          workUnit => RepairPDFIumSoftHyphenChaosOnWordlists(parameters.Session, workUnit));
      }
    }
    #region PDF Illegal Characters Validation

    private static void RepairPDFIumSoftHyphenChaos(ProjectSession session, WorkUnit workUnit)
    {
      var project = session.Project;
      // Only media that have content and are PDF are revalidated. The query is lazy, so it is
      // evaluated once by Any and again by the foreach.
      var mediaElements = project.Documents
        .Select(doc => doc.Medium)
        .Where(medium => medium.HasContent && 
        medium.MediaType == Model.MediaModel.MediaContentType.PDF);

      if (mediaElements.Any())
      {
        foreach (var pdfMedia in mediaElements)
        {
          new ValidatePDFDocumentModelAction(pdfMedia, session)
            .Execute(workUnit);
        }
      }

      // Each tag gets a naming rule scoped to its parent tag, built through GetTagNamingRule; the
      // lambda's string argument is ignored.
      var tagsRenamed = new ValidateEntitiesNameAction(session, project.Tags,
        (Entity tag, string _) => GetTagNamingRule(session, tag))
        .Execute(workUnit);

      // Quotations from every layer of every document are collected into an array once, so the
      // name check and the plain-text check below work on the same set.
      var quotations = project.Documents
        .SelectMany(doc => doc.Layers.SelectMany(layer => layer.Quotations))
        .ToArray();

      tagsRenamed |= new ValidateEntitiesNameAction(session, quotations,
        (_, __) => new QuotationNamingRule()).Execute(workUnit);

      tagsRenamed |= new ValidateQuotationsPlainTextAction(session, quotations)
        .Execute(workUnit);

      // The flag is set only after all actions have returned; if one throws, the flag stays unset
      // and the item is planned again on the next run.
      project.ProjectFlags |= Model.CoreModel.Project.ProjectFlagsEnum.ValidatedPDFIllegalCharacters;
    }

    private static NamingRule GetTagNamingRule(ProjectSession session, Entity entity)
    {
      // The cast holds because this rule is given only to the entities in project.Tags.
      Tag tag = (Tag)entity;
      return TagNamingRule.WithParentTagScopeForCodes(session.Project, tag.Parent);
    }
    #endregion

    #region PDF Illegal Characters Validation on Wordlists
    private static void RepairPDFIumSoftHyphenChaosOnWordlists(ProjectSession session, WorkUnit workUnit)
    {
      var project = session.Project;

      var action = new ValidateProjectWordlistsAction(session);
      action.Execute(workUnit);

      // As with the names item, the flag is set only after the word-list action completes without
      // throwing.
      project.ProjectFlags |= Model.CoreModel.Project.ProjectFlagsEnum.ValidatedPDFWordlistIllegalCharacters;
    }

    #endregion
  }
}
