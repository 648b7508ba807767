using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    /// <summary>
    /// A <c>SurveyImportUpdate</c> is a message sent by the UI of the
    /// <c>Quotations/Surveys</c> tab while a user specifies an import
    /// configuration for a survey document.
    /// </summary>
    public class SurveyImportUpdate
        {
        /// <summary>
        /// Carries no data; the subclasses each describe one kind of change to the import
        /// configuration.
        /// </summary>
        public SurveyImportUpdate()
            {

            }
        }


    /// <summary>
    /// A <c>SurveyImportColumnTypeUpdate</c> is a message sent by the UI of 
    /// the <c>Quotations/Surveys</c> tab while a user specifies an import
    /// configuration for a survey document and changes the type label of a 
    /// column.
    /// </summary>
    public class SurveyImportColumnTypeUpdate : SurveyImportUpdate
        {
        /// <summary>
        /// The label of the column whose type was changed in this update.
        /// </summary>
        public string Label { get;}
        /// <summary>
        /// The new type chosen for the column named by Label.
        /// </summary>
        public SurveyColumnType Type { get; }


        /// <summary>
        /// Sets up a <c>SurveyImportColumnTypeUpdate</c>
        /// with a target column type choice.
        /// </summary>
        public SurveyImportColumnTypeUpdate(string label, SurveyColumnType type)
            {
            Label = label;
            Type = type;
            }   
        /// <summary>
        /// The text has the form: type name, quoted label, arrow, new type; suited to log output.
        /// </summary>
        public override string ToString()
            {
            return $"{nameof(SurveyImportColumnTypeUpdate)} " +
                    $"'{Label}' --> {Type}";
            }
        }


    /// <summary>
    /// A <c>SurveyImportHeaderRowCountUpdate</c> is a message sent by the UI of 
    /// the <c>Quotations/Surveys</c> tab while a user specifies an import
    /// configuration for a survey document and changes the number of header 
    /// rows of columns.
    /// </summary>
    public class SurveyImportHeaderRowCountUpdate : SurveyImportUpdate
        {
        /// <summary>
        /// True when the sheet is to be read with two header rows, false for a single header row.
        /// </summary>
        public bool HasSecondaryHeaderRow { get; }

        /// <summary>
        /// Sets up a <c>SurveyImportHeaderRowCountUpdate</c>
        /// with a target number of header rows.
        /// </summary>
        public SurveyImportHeaderRowCountUpdate(bool hasSecondaryHeaderRow) 
            {
            this.HasSecondaryHeaderRow = hasSecondaryHeaderRow;
            }   
        /// <summary>
        /// Prints the type name followed by True or False.
        /// </summary>
        public override string ToString()
            {
            return $"{nameof(SurveyImportHeaderRowCountUpdate)} " +
                    $"{HasSecondaryHeaderRow}";
            }
        }

    /// <summary>
    /// A <c>SurveyImportAnswersSeparatorUpdate</c> is a message sent by the UI of 
    /// the <c>Quotations/Surveys</c> tab while a user specifies an import
    /// configuration for a survey document and changes the separator for
    /// multiple answer columns.
    /// </summary>
    public class SurveyImportAnswersSeparatorUpdate : SurveyImportUpdate
        {
        /// <summary>
        /// The newly chosen separator used to split multiple answers inside one cell.
        /// </summary>
        public SurveyColumnMultipleAnswersSeparator AnswersSeparator { get; }

        /// <summary>
        /// Sets up a <c>SurveyImportAnswersSeparatorUpdate</c>
        /// with a target separator for multiple answer columns.
        /// </summary>
        public SurveyImportAnswersSeparatorUpdate(
            SurveyColumnMultipleAnswersSeparator answersSeparator) 
            {
            this.AnswersSeparator = answersSeparator;
            }   
        /// <summary>
        /// The separator value is printed between single quotes after the type name.
        /// </summary>
        public override string ToString()
            {
            return $"{nameof(SurveyImportAnswersSeparatorUpdate)} " +
                    $"'{AnswersSeparator}'";
            }
        }
    }
