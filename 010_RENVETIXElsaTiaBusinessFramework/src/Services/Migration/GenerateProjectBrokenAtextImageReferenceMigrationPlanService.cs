/*
 * Schedules a one-time check of the project's media and records it with
 * ImageReferencesAreFixedFlag. ExecuteOverride registers a single work item only when the session
 * has a project and the flag is not yet set. When that item runs,
 * ValidateBrokenAtextImageReference walks the project's media and then sets the flag, so later
 * migration plans skip the step. GetReferencedImageFileNames collects image names from a medium's
 * text source.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Common.Text.Sources;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.Migration;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    internal class GenerateProjectBrokenAtextImageReferenceMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            Project? project = parameters.Session?.Project;
            if (project == null)
            {
                return;
            }

            // Once the flag has been set at the end of ValidateBrokenAtextImageReference, the step
            // is not registered again for this project.
            if (project.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.ImageReferencesAreFixedFlag))
            {
                return;
            }

            // The lambda runs later, when the plan executes, and reads parameters.Session again at
            // that point rather than reusing the project checked above.
            parameters.RegisterItem(100100, UiStrings.GenerateProjectBrokenAtextImageReferenceMigrationPlanService__Validating_Image_References_on_Text.UiString(), workUnit =>
            {
                ValidateBrokenAtextImageReference(parameters.Session!, workUnit);
            });
        }

        private static void ValidateBrokenAtextImageReference(ProjectSession session, WorkUnit workUnit)
        {
            var project = session.Project!;

            // The callback returns true on every path, so it never ends the walk through the media
            // early.
            project.WithMediaDoWhile(medium =>
            {
                Scenario.IsStopped(true);

                if (medium.MediaType != MediaContentType.ATextDocument)
                {
                    return true;
                }

                return true;
            });

            // The flag is set only after the walk completes; if the walk throws, the flag stays
            // clear and the step is registered again next time.
            project.ProjectFlags |= Project.ProjectFlagsEnum.ImageReferencesAreFixedFlag;
        }

        /// <summary>
        /// Returns an empty collection when the session, the medium or its text source is null;
        /// otherwise replays the source into a builder so the destination gathers the image names.
        /// </summary>
        private static IReadOnlyCollection<string> GetReferencedImageFileNames(
            ProjectSession session,
            Medium? medium)
        {
            if (session == null || medium == null)
            {
                return Array.Empty<string>();
            }

            ISource source = session.GetTextDocumentSource(medium, false, false);

            if (source == null)
            {
                return Array.Empty<string>();
            }

            var destination = new ImageUrlCollectorDestination();
            // Emit pushes the whole document through the builder; ImageUrlCollectorDestination
            // only keeps the image names it sees, and "Untitled" is the title given to the
            // builder.
            source.Emit(new DocumentBuilder(destination, "Untitled"));

            return destination.ImageNames;
        }
    }
}
