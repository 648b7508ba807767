namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a imported or exported quotation of a survey.
    /// </summary>
    public class SurveyQuotation
    {
        /// <summary>
        /// The backing field for the <see cref="CodeIds"/> property.
        /// </summary>
        private readonly List<int> _codeIds;

        /// <summary>
        /// Creates a new <see cref="SurveyQuotation"/> instance with the provided <paramref name="rowNumber"/>,
        /// <paramref name="columnNumber"/>, <paramref name="contentLength"/> and <paramref name="codeIds"/>.
        /// </summary>
        /// <param name="rowNumber">The number of the row in the survey where this quotation belongs to.</param>
        /// <param name="columnNumber">The number of the column in the survey where this quotation belongs to.</param>
        /// <param name="contentLength">The length of the content of this quotation.</param>
        /// <param name="codeIds">The optional collection of code indices of this quotation.</param>
        public SurveyQuotation(int rowNumber, int columnNumber, int contentLength, IReadOnlyList<int>? codeIds = null)
        {
            // Row and column are not checked here; SurveyTable.AddQuotation rejects a quotation
            // whose row is outside Participants or whose column is outside Questions.
            RowNumber = rowNumber;
            ColumnNumber = columnNumber;
            // The length is stored as given, with no range check.
            ContentLength = contentLength;
            // The incoming list is copied, so later changes to the caller's list do not affect
            // this quotation. Null gives an empty list, meaning the quotation has no codes.
            _codeIds = codeIds != null ? [.. codeIds] : [];
        }

        /// <summary>
        /// Gets the number of the row in the survey where this quotation belongs to.
        /// </summary>
        public int RowNumber { get; }

        /// <summary>
        /// Gets the number of the column in the survey where this quotation belongs to.
        /// </summary>
        public int ColumnNumber { get; }

        /// <summary>
        /// Gets the length of the content of this quotation.
        /// </summary>
        public int ContentLength { get; }

        /// <summary>
        /// Gets the collection of indices of the codes of this quotation.
        /// </summary>
        public IReadOnlyList<int> CodeIds => _codeIds;
    }
}
