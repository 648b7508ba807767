/*
 * Writes one worksheet per group of entities, plus an optional info sheet for the metadata, and
 * converts the workbook to an Excel file. GetGroupedList picks the group entities through the
 * GroupingDefinition and gives each one a unique sheet name. It then expands each group into its
 * member entities and sorts them. Export walks those groups in sorted name order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers;

public class GroupExcelReport : ExcelReport
{
    private GroupingDefinition GroupingDefinition;

    public GroupExcelReport(IReadOnlyCollection<Entity> entities, ExcelExportMetaData metaData,
        GroupingDefinition definition, List<ExcelExportColumnDefinition> columns, string reportName, string filename) : 
        base(entities, metaData, columns, reportName, filename)
    {
        this.GroupingDefinition = definition;
    }

    public override ManagerExportResult Export(ProjectSession session, IBasicUiService service, AsyncWorkUnit wu)
    {
        ManagerExportResult result = new ManagerExportResult((RENVETIXExcelWriterResult)null);
        // With no target file nothing is written, and the result holds a null writer result, whose
        // ResultType reads as Success.
        if (string.IsNullOrEmpty(ExcelFileName))
        {
            return result;
        }
        this.CreateWorkBook(ExcelFileName);

        IWorkClient client = wu.AsyncClient;
        client.IsCancelEnabled = true;

        foreach (KeyValuePair<string, IReadOnlyCollection<Entity>> group in GetGroupedList())
        {
            // After a cancel, each remaining group is skipped. The info sheet and the workbook are
            // still written, but no conversion happens.
            if (client.IsCanceled)
            {
                Canceled = true;
                continue;
            }

            CurrentWorkSheet = WorkBook.NewSheet(group.Key.ValidWorkSheetName());
            IReadOnlyCollection<Entity> groupEntities = group.Value;
            client.StatusText = UiStrings.Global__Write_worksheet_header.UiString();

            WriteTableHeader(CurrentWorkSheet);

            WriteData(groupEntities, CurrentWorkSheet, client);
            CurrentWorkSheet.WriteData();
        }
        if (MetaData != null)
        {
            string metaDataName = UiStrings.Global__Info.UiString();
            CurrentWorkSheet = WorkBook.NewSheet(metaDataName.ValidWorkSheetName());
            MetaData.ExportToExcel(CurrentWorkSheet);
            CurrentWorkSheet.WriteData();
        }
        WorkBook.WriteData();
        if (Canceled)
        {
            return result;
        }
        return ConvertToExcel(WorkBook.XMLFile);
    }

    /// <summary>
    /// Only group entities that are also in GroupingEntities are kept, if that list has any
    /// entries. Members are intersected with the report's entities, and groups left with no members
    /// are dropped.
    /// </summary>
    private Dictionary<string, IReadOnlyCollection<Entity>> GetGroupedList()
    {
        Dictionary<string, IReadOnlyCollection<Entity>> report = new();
        IReadOnlyCollection<Entity> entities = GroupingDefinition.GroupingFunction(Entities);
        if (GroupingDefinition.GroupingEntities.Count > 0)
        {
            entities = entities.Intersect(GroupingDefinition.GroupingEntities).ToList();
        }
        var groups = ValidateGroupNames(entities);
        var keys = groups.Keys.ToList();
        keys.Sort();
        foreach (string groupName in keys)
        {
            var groupEntity = groups[groupName];
            IReadOnlyCollection<Entity> groupEntities = GroupingDefinition.GroupByFunction(groupEntity);
            groupEntities = Entities.Intersect(groupEntities).ToArray();
            if (groupEntities.Count > 0)
            {
                report[groupName] = SortEntities(groupEntities);
            }
        }
        return report;
    }

    /// <summary>
    /// The first entity decides the sort order: Documents sort by Number, Quotations by their
    /// reference comparer, and everything else by Name. Cast applies to the whole set, so all
    /// entities must be of the first one's kind.
    /// </summary>
    private IReadOnlyCollection<Entity> SortEntities(IEnumerable<Entity> entities)
    {
        if (!entities.Any())
        {
            return entities.ToArray();
        }
        Entity entity = entities.First();
        if (entity is Document)
        {
            Document[] documents = entities.Cast<Document>().OrderBy(d => d.Number).ToArray();
            return documents;
        }
        if (entity is Quotation)
        {
            Quotation[] quotations = entities.Cast<Quotation>().OrderBy(q => q, Quotation.ReferenceComparer).ToArray();
            return quotations;
        }
        return entities.OrderBy(e => e.Name).ToArray();
    }

    /// <summary>
    /// Keys are sheet names, compared case-insensitively. On a clash the name loses its last two
    /// characters and takes the first free counter. Example: a second "Pumps" becomes "Pum1", and a
    /// third becomes "Pum2".
    /// </summary>
    private Dictionary<string, Entity> ValidateGroupNames(IReadOnlyCollection<Entity> groups)
    {
        Dictionary<string, Entity> names = new(StringComparer.OrdinalIgnoreCase);
        foreach (var group in groups)
        {
            string name = group.Name.ValidWorkSheetName();
            if (names.ContainsKey(name))
            {
                int count = 1;
                string basename = name.Substring(0, Math.Max(0, name.Length - 2));
                name = $"{basename}{count}";
                while (names.ContainsKey(name))
                {
                    count += 1;
                    name = $"{basename}{count}";
                }
                names[name] = group;
            }
            else
            {
                names[name] = group;
            }
        }
        return names;
    }
}
