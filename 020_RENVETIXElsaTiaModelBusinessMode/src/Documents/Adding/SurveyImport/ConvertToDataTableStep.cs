/*
 * Converts a survey file into a SurveyTable and writes it as XML into a temporary content library
 * held by the pipeline instance. That XML becomes the group's contents file, with a media accessor
 * over it. The parsed table is also stored in the group's custom properties under SurveyTableKey
 * for later steps, and the survey's measured size is recorded on the survey work item. Any
 * failure, including a null import result, marks the group failed and clears its contents path.
 */
using System;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class ConvertToDataTableStep : ConvertFilesStep
{
    #region Overrides

    protected override MediaContentType MediaContentType => MediaContentType.SurveyData;

    protected override void Process (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        IdentifierGroupWorkItem groupItem)
    {
        try
        {
            string filePath = groupItem.RequestedFilePath;
            // Options come from the first survey work item in the group; when there is none, the
            // separator defaults to ';' and the importer's suggested options are used.
            var surveyItem = groupItem.AllContainedSingleItems().OfType<SurveyImportWorkItem>().FirstOrDefault();
            SurveyImportOptions importOptions = surveyItem?.Options;
            
            char csvSeparator = importOptions?.CsvSeparator ?? ';'; 
            var surveyImporter = new SurveyImporter(filePath, csvSeparator);
            
            if (importOptions == null)
            {
                // until import dialog does that we implicitly trust the suggested import options for now
                importOptions = surveyImporter.Start(null).Item1;
            }

            SurveyTable table = surveyImporter.FinishAsSurveyTable(importOptions);

            if (table == null)
            {
                groupItem.Status = Status.Failed;
                groupItem.ContentsFilePath = null;
                return;
            }

            var library = new TemporaryContentLibrary();
            // Registered with the pipeline instance, so the temporary library is disposed through
            // the pipeline rather than by this step.
            pipelineInstance.RegisterDisposable(library);
            
            string contentsFilePath = Path.Combine(library.ContentBaseLocation, Guid.NewGuid () + ".xml");

            SurveyXmlSerializer.Write(table, contentsFilePath);
                
            groupItem.ContentsFilePath = contentsFilePath;

            var contentsFile = new FileInfo(contentsFilePath);
            // No companion files are passed; the accessor covers only the XML contents file.
            CreateSourceMediaAccessor(pipelineInstance, library, groupItem, contentsFile, Array.Empty<FileInfo>());
            
            // Attach table to the group item, so that later steps can use it
            groupItem.CustomProperties[SurveyTableKey] = table;

            if (surveyItem != null)
            {
                // Don't measure the size in the actual step, survey size measurement takes time
                surveyItem.MeasuredSize = MeasureSurveySize(table);
            }
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Survey import failed for '{0}'.", groupItem.RequestedFilePath);
            groupItem.Status = Status.Failed;
            groupItem.ContentsFilePath = null;
        }
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Example: 120 participants and 15 questions, 4 of them of a codable column type, give a size
    /// of (120, 15, 4).
    /// </summary>
    static Common.Telemetry.SurveySize MeasureSurveySize(SurveyTable table)
    {
        int participantCount = table.Participants.Count;
        int questionCount = table.Questions.Count;
        int codableCount = table.Questions.Count(question => SurveyColumn.IsCodable(question.ColumnType));
        return new(participantCount, questionCount, codableCount);
    }

    #endregion

    #region Fields

    static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// A plain object used as the key, so lookups match only by reference through this field and
    /// cannot clash with other custom property keys.
    /// </summary>
    public static readonly object SurveyTableKey = new();
    
    #endregion
}
