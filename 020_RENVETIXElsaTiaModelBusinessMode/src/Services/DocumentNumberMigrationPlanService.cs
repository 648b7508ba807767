using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Migration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services
{
    /// <summary>
    /// A service that checks document numbers.
    /// It inspects a project and corrects document numbers that have been attached twice.
    /// </summary>
    /// <seealso cref="RENVETIX.ElsaTia.Model.Migration.GenerateProjectMigrationPlanService" />
    internal class DocumentNumberMigrationPlanService : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan plan)
        {
            if (plan?.Session?.Project == null)
            {
                return;
            }

            // Registered for every project; 1500 orders it before the other steps shown here.
            plan.RegisterItem(1500,
              "Repair document numbers".UiString(),
                (workUnit) => CheckDocumentNumbers(plan, workUnit)
            );
        }

        private static void CheckDocumentNumbers(ProjectMigrationPlan plan, WorkUnit wu)
        {
            var project = plan.Session.Project;

            var docsDict = new Dictionary<Int32, List<Document>>();

            var highWatermark = 0;
            // A list is added once per extra copy, but the set holds each list only once by
            // reference.
            var doubles = new HashSet<List<Document>>();

            foreach (var document in project.Documents)
            {
                var docNumber = document.Number;
                // The highest number seen, duplicates included, is given to the project so new
                // numbers start above it.
                highWatermark = Math.Max(docNumber, highWatermark);
                List<Document> list;
                if (docsDict.TryGetValue(docNumber, out list))
                {
                    doubles.Add(list);
                }
                else
                {
                    list = new List<Document>();
                    docsDict[docNumber] = list;
                }
                list.Add(document);
            }

            // This must happen before renumbering, or AutoNumberDocument could hand out a number
            // already in use.
            project.AcceptDocumentHighwaterMark(highWatermark);

            if (!doubles.Any())
            {
                // All Ok
                return;
            }
            foreach (var list in doubles)
            {
                // Sort the list entries in ascending order on their creation date (the oldest entries first)
                list.Sort((d1, d2) => d1.CreationTimestamp.CompareTo(d2.CreationTimestamp));
                // The oldest document keeps its number; ties in timestamp keep no defined order.
                var oldestDocument = list.First();
                // All double docs won't be changed, only the newer ones (starting with index 1)
                list.Remove(oldestDocument);
                foreach (var newDocument in list)
                {
                    // Each newer duplicate gets a fresh number; e.g. three documents numbered 4
                    // leave the oldest at 4 and give the other two new numbers.
                    project.AutoNumberDocument(newDocument);
                }
            }
        }
    }
}
