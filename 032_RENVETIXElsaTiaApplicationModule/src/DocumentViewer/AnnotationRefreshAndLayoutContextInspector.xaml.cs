/*
 * A user control that shows the timing groups recorded for a document viewer host, and lets the
 * user clear them or copy them as text. Setting the DataContext to the control makes its XAML
 * bindings read DiagnosticGroups and DocumentViewerHost from the control itself. Copy builds a
 * fixed-width table of each group followed by its entries and puts it on the clipboard, with every
 * Delta-T measured from the earliest group's timestamp.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;

using System.Windows.Controls;
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common.Diagnostics;


/// <summary>
/// Interaction logic for AnnotationRefreshAndLayoutContextInspector.xaml
/// </summary>
public partial class AnnotationRefreshAndLayoutContextInspector : UserControl
{
    public static readonly DependencyProperty DiagnosticGroupsProperty
        = DependencyProperty.Register(nameof(DiagnosticGroups), typeof(IReadOnlyList<IAnnotationRefreshAndLayoutContextInspectorGroup>), typeof(AnnotationRefreshAndLayoutContextInspector), new PropertyMetadata(null));

    public IReadOnlyList<IAnnotationRefreshAndLayoutContextInspectorGroup> DiagnosticGroups
    {
        get => (IReadOnlyList<IAnnotationRefreshAndLayoutContextInspectorGroup>)GetValue(DiagnosticGroupsProperty);
        set => SetValue(DiagnosticGroupsProperty, value);
    }

    public static readonly DependencyProperty DocumentViewerHostProperty
        = DependencyProperty.Register(nameof(DocumentViewerHost), typeof(DocumentViewerHost), typeof(AnnotationRefreshAndLayoutContextInspector), new PropertyMetadata(null));

    public DocumentViewerHost DocumentViewerHost
    {
        get => (DocumentViewerHost)GetValue(DocumentViewerHostProperty);
        set => SetValue(DocumentViewerHostProperty, value);
    }

    public AnnotationRefreshAndLayoutContextInspector()
    {
        DataContext = this;
        InitializeComponent();
    }

    /// <summary>
    /// The list is cleared only if it also implements the non-generic IList, as
    /// ObservableCollection&lt;T&gt; does; a null list or one without that interface is left as it
    /// is.
    /// </summary>
    private void Clear_Click(object sender, RoutedEventArgs e)
    {
        (DiagnosticGroups as System.Collections.IList)?.Clear();
    }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        // A null DiagnosticGroups becomes an empty sequence, so only the two header lines are
        // copied.
        IEnumerable<IAnnotationRefreshAndLayoutContextInspectorGroup> groups = DiagnosticGroups?.ExceptNulls() ?? Array.Empty<IAnnotationRefreshAndLayoutContextInspectorGroup>();

        var text = new StringBuilder();
        text.AppendLine("Item                                                                                   Start    Duration          Time      Delta-T");
        text.AppendLine("================================================================================  ==========  ==========  ============  ===========");

        if (groups.Any())
        {
            // The earliest group timestamp is the zero point for Delta-T; groups stamped
            // 10:00:00.100 and 10:00:00.350 print +0.0 and +250.0.
            var firstGroupTimeStamp = groups.Min(g => g.TimeStamp);

            foreach (var group in groups)
            {
                var timeSpanMs = group.TimeStamp.Subtract(firstGroupTimeStamp).TotalMilliseconds;
                // Group rows leave the Start column blank and pad the name to 80 characters; a
                // longer name is not cut and pushes the later columns to the right.
                text.AppendLine($"{group.Name,-80}              {group.Duration,10:#,##0.0}  {group.TimeStamp:HH:mm:ss.fff}  {timeSpanMs, 11:+#,##0.0}");
                text.AppendLine("--------------------------------------------------------------------------------  ----------  ----------  ------------  -----------");

                foreach (var entry in group.Entries ?? Array.Empty<IAnnotationRefreshAndLayoutContextInspectorEntry>())
                {
                    // Entry deltas are measured from the first group's timestamp, not from their
                    // own group's, so all rows share one time axis.
                    timeSpanMs = entry.TimeStamp.Subtract(firstGroupTimeStamp).TotalMilliseconds;
                    text.AppendLine($"   {entry.Prefix,-11} {entry.Text,-65}  {entry.Start,10:#,##0.0}  {entry.Duration,10:#,##0.0}  {entry.TimeStamp:HH:mm:ss.fff}  {timeSpanMs, 11:+#,##0.0}");
                }
                text.AppendLine();
            }
        }

        Clipboard.Clear();
        Clipboard.SetText(text.ToString());
    }
}
