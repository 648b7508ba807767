using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// A survey sheet projected for spreadsheet export: one header text per
/// column and the response texts per participant.
/// </summary>
public class SurveySpreadsheet
    {
    /// <summary>
    /// Both lists are stored as passed, not copied; only null is rejected.
    /// </summary>
    public IReadOnlyList<string> HeaderTexts { get;  }
    /// <summary>
    /// Each row holds one text per header, as built by SurveySpreadsheetExport.Project.
    /// </summary>
    public IReadOnlyList<IReadOnlyList<string>> Rows { get;  }


    public SurveySpreadsheet(
            IReadOnlyList<string> headerTexts,
            IReadOnlyList<IReadOnlyList<string>> rows)
        {
        ArgumentNullException.ThrowIfNull(headerTexts);
        ArgumentNullException.ThrowIfNull(rows);
        this.HeaderTexts = headerTexts;
        this.Rows = rows;
        }
    }
