/*
 * Checks the integrity of every project in the session's local library inside a cancellable UI
 * work unit, then writes a plain-text report to a new file in the temp directory and opens it. For
 * each project with a non-empty library id, the library is loaded and a project session is
 * created. The data-then-model integrity check is then timed, and its failures are grouped with
 * occurrence counts. Projects that pass also get a reachability analysis. Per-project text builds
 * up in a second builder, while the header keeps placeholders for the totals, which are filled in
 * only after the work call returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.IntegrityCheck
{
    static class ProjectsIntegrityChecker
    {
        public static void CheckProjectsIntegrity(ApplicationUiSession session, IUiService uiService)
        {
            var stringBuilder = new StringBuilder();
            // The path's braces are doubled because this header is later passed as the format
            // string to string.Format. A single brace in the path would otherwise break the
            // formatting or be read as a placeholder.
            stringBuilder.AppendLine("Sanity Check Results for library: " + session.BaseDirectoryPath.Replace("{", "{{").Replace("}", "}}"));
            stringBuilder.AppendFormat("Date: {0}", DateTime.Now);
            stringBuilder.AppendLine();
            // These placeholders stay literal until the totals are known after the loop.
            stringBuilder.AppendLine("Total: {0}\nPassed: {1}\nFailed: {2} ({3}%)");
            stringBuilder.AppendLine();

            // good counts projects whose check returned no results; count counts every project
            // that got past the empty-library skip, including ones that threw.
            var good = 0;
            var count = 0;

            var c = new StringBuilder();
            uiService.ExecuteWorkTransactionless(true, "Checking Project Integrity".NlsNeutral().UiString(), (wu) =>
            {
                wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;
                wu.AsyncClient.IsCancelEnabled = true;
                if (wu.AsyncClient.IsCanceled)
                    return WorkUnit.WorkOutcome.Aborted;

                // The maximum is the project count plus one. The value rises by one per project,
                // skipped ones included.
                wu.AsyncClient.SetProgress(0, session.LocalLibrary.ProjectInfos.Count() + 1, 0);
                wu.AsyncClient.IsProgressVisible = true;

                foreach (var pi in session.LocalLibrary.ProjectInfos)
                {
                    if (wu.AsyncClient.IsCanceled)
                        return WorkUnit.WorkOutcome.Aborted;

                    wu.AsyncClient.StatusText = ("Checking " + pi.Name).UiString();

                    wu.AsyncClient.SetProgress(wu.AsyncClient.ProgressValue + 1);

                    // Projects skipped here are not added to count, so they appear in neither
                    // Passed nor Failed.
                    if (pi.LibraryUuid == Guid.Empty)
                        continue;

                    c.AppendLine("Project: " + pi.Name);
                    c.AppendLine("Library: " + pi.LibraryUuid);
                    c.AppendLine("Project: " + pi.ProjectUuid);
                    c.AppendLine("========================================================");

                    try
                    {
                        // Both the library and the project session are disposed at the end of each
                        // iteration, including on the cancel return inside.
                        using (var library = Model.BusinessModel.ApplicationLifecycle.LoadProjectLibraryAction.Load(pi.LibraryUuid, session, false))
                        using (var projectSession = session.CreateProjectSession(library))
                        {
                            if (wu.AsyncClient.IsCanceled)
                                return WorkUnit.WorkOutcome.Aborted;

                            // The object total is the sum of ObjectCount across all caches of the
                            // loaded library's object repository.
                            var cacheSum = ((IDbLibraryDiagnostic)library).ObjectRepository.ObjectCaches.Sum(cache => cache.ObjectCount);
                            var loadTime = ((IDbLibraryDiagnostic)library).LoadTimeMilliseconds;
                            c.AppendLine($"{cacheSum} objects in library, loaded in {loadTime} ms");
                            c.AppendLine("--------------------------------------------------------");

                            var sw = new Stopwatch();
                            sw.Start();
                            var results = IntegrityCheckResult.CheckIntegrity(projectSession, IntegrityCheckResult.IntegrityCheckType.DataThenModelIntegrity, null);
                            sw.Stop();

                            if (results.Length == 0)
                            {
                                c.AppendLine("VALID!");
                                good++;
                            }
                            else
                            {
                                var summary = new Dictionary<string, int>();

                                foreach (var o in results)
                                {
                                    foreach (var x in o.FailedObjects)
                                    {
                                        foreach (var failure in x.Failures)
                                        {
                                            // The key joins type, failure and additional
                                            // information. For example, two failures of the same
                                            // kind on type Foo give one key with a count of 2.
                                            var id = string.Format("- {0} - {1} - {2}".NlsNeutral(), o.ObjectType.Name, failure.Failure, failure.AdditionalInformation);
                                            // GetValueOrDefault yields 0 for a new key, so the
                                            // first occurrence stores 1.
                                            summary[id] = summary.GetValueOrDefault(id)+1;
                                        }
                                    }
                                }

                                foreach (var kx in summary)
                                    c.AppendLine($"{kx.Key} ({kx.Value} occurrences)");
                            }

                            c.AppendLine("--------------------------------------------------------");
                            c.AppendLine($"{cacheSum} objects in library, loaded in {loadTime} ms");

                            // The reachability analysis runs only for projects with no integrity
                            // failures.
                            if (results.Length == 0)
                            {
                                var analyzeAction = new AnalyzeDatabaseAction(projectSession);
                                var analyzeResults = analyzeAction.Execute(WorkUnit.FromAmbientTransaction());

                                c.AppendLine($"{analyzeResults.Sum(ota => ota.NonReachableObjects.Count)} non-reachable objects, {analyzeResults.Sum(ota => ota.SecondaryRelationsOnlyReachableObjectsCount)} semi-reachable objects");
                            }

                            c.AppendLine($"Integrity check in {sw.ElapsedMilliseconds} ms");
                        }
                    }
                    catch (Exception x)
                    {
                        var describedException = x as ExceptionWithAdditionalDescription;
                        if (describedException != null)
                            c.AppendLine("ERROR: " + describedException.MessageWithAdditionalDescription);
                        else
                            c.AppendLine("ERROR: " + x.Message);
                    }
                    c.AppendLine("========================================================");
                    c.AppendLine();

                    // A cancel return inside the loop skips this increment for the current
                    // project.
                    count++;
                }

                return WorkUnit.WorkOutcome.Completed;
            });


            // A new Guid in the name gives each run its own file instead of overwriting an earlier
            // report.
            var f = Path.Combine(Path.GetTempPath(), $"Integrity Results {Guid.NewGuid()}.txt");

            var bad = count - good;

            // With count 0 the rate is "0" rather than a division by zero. For example, 3 checked
            // and 2 good gives bad 1 and "33.33".
            var value = count == 0 ? "0" : (bad * 100f / count).ToString("0.##".NlsNeutral());

            var res = string.Format(stringBuilder.ToString(), count, good, bad, value);

            // The filled-in header comes first, followed by the per-project details.
            File.WriteAllText(f, res + c.ToString());

            StartExternalApplication.OpenFileOrUrl(f, "open");
        }
    }
}
