namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

/// <summary>
/// Shows a text compare report as a tree: projects, their documents, the documents' quotations,
/// and under documents and quotations their text differences. The title holds the report file and
/// the counts.
/// </summary>
internal class TextDiffReportViewer : Window
{
    /// <summary>
    /// Reads the report in <paramref name="reportFilePathName"/> and builds the tree.
    /// </summary>
    public TextDiffReportViewer(string reportFilePathName)
    {
        var report = new ReportModelReader(reportFilePathName).ReadModel();

        var tree = new TreeView();
        foreach (var project in report.Projects)
        {
            var projectItem = new TreeViewItem { Header = new ProjectEntryViewModel(project) };
            foreach (var document in project.Documents)
            {
                var documentItem = new TreeViewItem { Header = new DocumentEntryViewModel(document) };
                foreach (var quotation in document.Quotations)
                {
                    var quotationItem = new TreeViewItem { Header = new QuotationEntryViewModel(quotation) };
                    foreach (var difference in quotation.Differences)
                    {
                        quotationItem.Items.Add(new DifferenceEntryViewModel(difference));
                    }
                    documentItem.Items.Add(quotationItem);
                }
                foreach (var difference in document.Differences)
                {
                    documentItem.Items.Add(new DifferenceEntryViewModel(difference));
                }
                projectItem.Items.Add(documentItem);
            }
            tree.Items.Add(projectItem);
        }

        var documents = report.Projects.SelectMany(p => p.Documents).ToList();
        var quotations = documents.SelectMany(d => d.Quotations).ToList();
        var differences = documents.Sum(d => d.Differences.Count) + quotations.Sum(q => q.Differences.Count);
        Title = reportFilePathName + " - ".NlsNeutral() + ReportModelHelper.ReportSummary(report.Projects.Count, documents.Count, quotations.Count, differences);
        Width = 800;
        Height = 600;
        Content = tree;
    }
}
