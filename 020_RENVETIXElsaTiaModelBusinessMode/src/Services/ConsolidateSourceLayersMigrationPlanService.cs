using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Migration;
using NLog;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services
{
  /// <summary>
  /// Consolidates sources that break the one-layer-one-source invariant into a single layer.
  /// This repairs corruption introduced by the legacy layering conversion (ATID-828)
  /// which could wrongly lift a source's inaccessible quotations into a second layer.
  /// This service is executed as part of the project migration.
  /// </summary>
  internal class ConsolidateSourceLayersMigrationPlanService : GenerateProjectMigrationPlanService
  {
    /// <summary>
    /// Logger for the repair summary below.
    /// </summary>
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    protected override void ExecuteOverride(ProjectMigrationPlan plan)
    {
      var project = plan.Session?.Project;
      if (project == null)
      {
        return;
      }
      // Registers the step only if at least one memo or document has more than one layer, so
      // projects without the problem do no work.
      if (EnumerateSources(project).Any(source => source.Layers.Count > 1))
      {
        // 1580 is the order key of this step within the migration plan.
        plan.RegisterItem(1580, "Consolidate layers.".NlsNeutral().UiString(), (workUnit) => ConsolidateSourceLayers(project));
      }
    }

    private static void ConsolidateSourceLayers(Project project)
    {
      var repairedSources = 0;
      var movedQuotations = 0;
      foreach (var source in EnumerateSources(project))
      {
        if (source.Layers.Count > 1)
        {
          repairedSources++;
          movedQuotations += ConsolidateLayers(source);
        }
      }
      if (repairedSources > 0)
      {
        Log.Info($"ATID-828: consolidated layers in project {project.Id}: {repairedSources} source(s) repaired, {movedQuotations} quotation(s) moved.");
      }
    }

    private static int ConsolidateLayers(Source source)
    {
      var primaryLayer = SelectPrimaryLayer(source);
      var moved = 0;

      // ToArray takes a snapshot because source.Layers is changed inside the loop.
      foreach (var layer in source.Layers.Where(layer => layer != primaryLayer).ToArray())
      {
        // Snapshot again, since each quotation is removed from layer.Quotations while iterating.
        foreach (var quotation in layer.Quotations.ToArray())
        {
          layer.Quotations.Remove(quotation);
          // The quotation is detached from its old layer before the primary layer adopts it.
          quotation.Layer = null;
          primaryLayer.AddQuotation(quotation);
          moved++;
        }
        // The emptied layer is removed only after all its quotations have moved.
        source.Layers.Remove(layer);
      }

      // Marks the source's coding as modified so the merge is recorded.
      source.RecordCodingModification();

      return moved;
    }

    /// <summary>
    /// Selects the layer that survives a consolidation: the one holding the most quotations.
    /// Ties fall back to the layer number 1 (inadvertently split quotations are usually moved to a
    /// non-primary layer by the legacy layering conversion) and finally to the smallest id.
    /// </summary>
    private static Layer SelectPrimaryLayer(Source source)
    {
      // The source must have at least one layer; First throws on an empty list. Example: counts
      // 10, 10 with numbers 2 and 1 keep the layer numbered 1.
      return source.Layers
        .OrderByDescending(layer => layer.Quotations.Count)
        .ThenByDescending(layer => layer.Number == 1)
        .ThenBy(layer => layer.Id)
        .First();
    }

    /// <summary>
    /// Memos come first, then documents; both are sources that can carry layers.
    /// </summary>
    private static IEnumerable<Source> EnumerateSources(Project project)
    {
      foreach (var memo in project.Memos)
      {
        yield return memo;
      }
      foreach (var document in project.Documents)
      {
        yield return document;
      }
    }
  }
}
