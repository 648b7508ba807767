namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// The dimensions of a survey sheet: number of rows and columns.
/// </summary>
public class SurveyShape
    {
    /// <summary>
    /// No range check is made, so counts are stored exactly as given.
    /// </summary>
    public int RowCount { get; }
    public int ColumnCount { get; }


    public SurveyShape(int rowCount, int columnCount)
        {
        this.RowCount = rowCount;
        this.ColumnCount = columnCount;
        }
    }
