using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// View model for the survey document viewer: loads a survey xml file and exposes the resulting
    /// <see cref="DataTable"/> (often suitable to be displayed in a DataGrid) together with the unchanged
    /// <see cref="SurveyTable"/> and details of any error that occured while loading.
    /// </summary>
    internal class SurveyDocumentViewModel : INotifyPropertyChanged
    {
        private string _errorMessage;
        private DataTable _surveyData;
        private SurveyTable _surveyTable;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An Error in reading the data.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// DataTable.
        /// </summary>
        public DataTable SurveyData
        {
            get => _surveyData;
            private set
            {
                _surveyData = value;
                OnPropertyChanged("SurveyData");
            }
        }

        public SurveyTable SurveyTable
        {
            get => _surveyTable;
            private set
            {
                _surveyTable = value;
                OnPropertyChanged("SurveyTable");
            }
        }

        /// <summary>
        /// Reads the file at <paramref name="filePath"/> into <see cref="SurveyData"/> as well as <see cref="SurveyTable"/>,
        /// or captures the failure in <see cref="ErrorMessage"/>.
        /// </summary>
        public void Load(string filePath)
        {
            // Reset everything first, so a previously loaded survey does not linger
            ErrorMessage = null;
            SurveyData = null;
            SurveyTable = null;

            try
            {
                SurveyTable surveyTable = SurveyXmlSerializer.ReadSurveyTable(filePath);

                // SurveyData is assigned before SurveyTable, so a converter failure leaves both
                // null while ErrorMessage carries the reason.
                SurveyData = SurveyTableToDataTableConverter.ToDataTable(surveyTable);
                // Published only after conversion succeeds, so SurveyTable and SurveyData always
                // belong to the same load.
                SurveyTable = surveyTable;

                // Telemetry runs last and swallows its own failures, so it cannot turn a
                // successful load into an error.
                ReportSurveyOpenedTelemetry(surveyTable);
            }
            catch (Exception ex)
            {
                // Any exception from reading or converting ends up here; the message is kept and
                // the exception itself is discarded.
                ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Fires <c>Feature.Survey.Open</c> with the size metrics of the freshly loaded survey - see <see cref="SurveyTelemetry"/>.
        /// Any failure while reporting is ignored, so it never affects the load itself.
        /// </summary>
        private static void ReportSurveyOpenedTelemetry(SurveyTable surveyTable)
        {
            try
            {
                SurveySize size = MeasureSurveySize(surveyTable);

                ITelemetry.TrackEvent(
                    "Feature.Survey.Open", properties: null, SurveyTelemetry.SizeMetrics(size));
            }
            catch
            {
                // Ignore - the survey itself loaded fine
            }
        }

        /// <summary>
        /// Counts the participants, the questions and the codable question columns of the survey.
        /// </summary>
        private static SurveySize MeasureSurveySize(SurveyTable surveyTable)
        {
            int participantCount = surveyTable.Participants.Count;
            int questionCount = surveyTable.Questions.Count;
            // Only question columns whose type IsCodable accepts are counted, so
            // codableQuestionCount never exceeds questionCount.
            int codableQuestionCount = surveyTable.Questions.Count(question => SurveyColumn.IsCodable(question.ColumnType));

            return new SurveySize(participantCount, questionCount, codableQuestionCount);
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so a handler removed on another thread between the check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
