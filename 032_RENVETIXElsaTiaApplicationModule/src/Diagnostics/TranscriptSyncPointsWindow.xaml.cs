using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics;

/// <summary>
/// Diagnostic window that displays the sync-point list for a transcript document.
/// </summary>
public partial class TranscriptSyncPointsWindow
{
    /// <summary>
    /// Initialises the window with a pre-built list of sync-point rows.
    /// </summary>
    /// <param name="documentName">Short display name of the transcript or media document.</param>
    /// <param name="rows">Pre-computed sync-point rows.</param>
    public TranscriptSyncPointsWindow(string documentName, IReadOnlyList<SyncPointRow> rows)
    {
        // Must run first, because it creates the named elements SyncPointsGrid and StatusText that
        // the following lines assign to.
        InitializeComponent();

        Title = "Transcript Sync Points — " + documentName;
        SyncPointsGrid.ItemsSource = rows;
        // Singular wording only for exactly one row; zero rows reads "0 sync points".
        StatusText.Text = rows.Count == 1 ? "1 sync point" : rows.Count + " sync points";
    }
}
