/*
 * Holds a title, a body text and a severity for one report entry; the properties can be set one by
 * one or all at once through the three-argument constructor.
 */
namespace RENVETIX.ElsaTia.UI.Services
{
  public class ListReportEntry
  {
    public string Title { get; set; }
    public string Text { get; set; }
    public ListEntrySeverity Severity { get; set; }

    public ListReportEntry() { }

    public ListReportEntry(string title, string text, ListEntrySeverity severity)
    {
      this.Title = title;
      this.Text = text;
      this.Severity = severity;
    }
  }
}
