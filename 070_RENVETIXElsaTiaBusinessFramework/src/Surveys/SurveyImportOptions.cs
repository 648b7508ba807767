/*
 * Holds the settings for importing a survey sheet: a type per column label, whether a secondary
 * header row is present, the multiple-answers separator and the CSV field separator. The
 * count-based constructor fills one entry per column index with Undefined and then hands over to
 * the dictionary constructor. AreAllColumnsUndefined is therefore true for such a freshly built
 * set. SortedColumnLabels orders the labels with SurveyColumn.LabelComparison instead of plain
 * string order.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

public class SurveyImportOptions
    {
    /// <summary>
    /// The dictionary passed to the constructor is kept by reference, so later changes by the
    /// caller show up here.
    /// </summary>
    public Dictionary<string, SurveyColumnType> ColumnTypesByLabel { get; }
    public bool HasSecondaryHeaderRow { get; }
    public SurveyColumnMultipleAnswersSeparator AnswersSeparator { get; }


    public char CsvSeparator { get; set; }


    /// <summary>
    /// A columnCount of zero or less yields an empty dictionary.
    /// </summary>
    private static Dictionary<string, SurveyColumnType> DefaultColumnTypes(
        int columnCount)
        {
        var rv =new Dictionary<string, SurveyColumnType>();
        for (var i = 0; i < columnCount; i++)
            {
            var columnLabel = SurveyColumn.LabelForIndex(i);
            rv[columnLabel] = SurveyColumnType.Undefined;
            }
        return rv;
        }

    public SurveyImportOptions(
        int columnCount,
        bool hasSecondaryHeaderRow = false,
        SurveyColumnMultipleAnswersSeparator answersSeparator 
            = SurveyColumnMultipleAnswersSeparator.Comma,
        char csvSeparator = ';')
        : this(DefaultColumnTypes(columnCount), hasSecondaryHeaderRow, 
            answersSeparator, csvSeparator)
        {
        }



    public SurveyImportOptions(
        Dictionary<string, SurveyColumnType> columnTypesByLabel,
        bool hasSecondaryHeaderRow = false,
        SurveyColumnMultipleAnswersSeparator answersSeparator 
            = SurveyColumnMultipleAnswersSeparator.Comma,
        char csvSeparator = ';')
        {
        this.ColumnTypesByLabel = columnTypesByLabel;
        this.HasSecondaryHeaderRow = hasSecondaryHeaderRow;
        this.AnswersSeparator = answersSeparator;
        this.CsvSeparator = csvSeparator;
        }



    /// <summary>
    /// Also true for an empty dictionary, since All over no entries is true.
    /// </summary>
    public bool AreAllColumnsUndefined()
        {
        return this.ColumnTypesByLabel.All(columnType 
            => columnType.Value == SurveyColumnType.Undefined);
        }


    /// <summary>
    /// Extracts the labels of the columns from the dictionary and returns them 
    /// in a sorted list using the correct sort algorithm.
    /// </summary>
    /// <returns>
    /// A sorted list of labels of this <see cref="SurveyImportOptions"/>.
    /// </returns>
    public List<string> SortedColumnLabels()
        {
        // Sorting a new list of the keys leaves the dictionary itself untouched.
        List<string> rv = [..this.ColumnTypesByLabel.Keys];
        rv.Sort(SurveyColumn.LabelComparison);
        return rv;
        }
    }
