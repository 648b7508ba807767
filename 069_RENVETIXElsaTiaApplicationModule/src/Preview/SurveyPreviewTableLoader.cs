/*
 * Loads a survey medium's content file into a DataTable for previewing, reading at most
 * MaxPreviewParticipants participants. It returns null when the session, medium or content handle
 * is missing, when the read callback never assigns a table, or when reading or converting throws.
 * Exceptions are logged at Info level and swallowed.
 */
using System;
using System.Data;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    internal static class SurveyPreviewTableLoader
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        internal static DataTable Load(ProjectSession session, Source source)
        {
            if (source is null)
                return null;

            return Load(session, source.Medium, source.Name);
        }

        internal static DataTable Load(ProjectSession session, Medium medium, string description)
        {
            if (session is null || medium?.CurrentContentHandle is null)
                return null;

            try
            {
                // This is assigned inside the callback, and it stays null if the callback does not
                // run.
                SurveyTable table = null;

                session.GetContentReadAccess(medium)
                    .WithExistingReadableFileDo(fileInfo =>
                    {
                        table = SurveyPreviewTableReader.ReadTopParticipants(fileInfo.FullName, SurveyPreviewTableReader.MaxPreviewParticipants);
                    });

                return table is null ? null : SurveyTableToDataTableConverter.ToDataTable(table);
            }
            catch (Exception ex)
            {
                Log.Info(ex, "Survey preview: '{0}' could not be read; no preview will be shown.", description);
                return null;
            }
        }
    }
}
