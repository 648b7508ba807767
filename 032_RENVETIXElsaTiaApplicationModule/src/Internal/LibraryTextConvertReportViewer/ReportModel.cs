using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;

/// <summary>
/// What the line the reader looks at next starts.
/// </summary>
internal enum ContextType
{
    Unknown,
    AtEnd,
    Project,
    Document,
    DocumentText,
    QuotationText,
    /// <summary>
    /// Either kind of text differences (only used as the expected context).
    /// </summary>
    AnyText,
}

/// <summary>
/// A text convert report as read by <see cref="ReportModelReader"/>: projects, their documents,
/// the documents' quotations and the text differences found for each. Each Add call appends to the
/// entry added last one level up.
/// </summary>
internal class ReportModel
{
    private readonly List<ProjectModel> _Projects = new();

    public ReportModel(string reportFilePathName)
    {
        ReportFilePathName = reportFilePathName;
    }

    public string ReportFilePathName { get; }

    public IReadOnlyList<ProjectModel> Projects => _Projects;

    public void AddProject(string id, string name)
    {
        _Projects.Add(new ProjectModel(id, name));
    }

    /// <summary>
    /// Documents read before any project line are dropped.
    /// </summary>
    public void AddDocument(string name)
    {
        _Projects.LastOrDefault()?.AddDocument(new DocumentModel(name));
    }

    public void AddQuotation(string name)
    {
        _Projects.LastOrDefault()?.Documents.LastOrDefault()?.AddQuotation(new QuotationModel(name));
    }

    /// <summary>
    /// Document text differences go to the last document, quotation text differences to that
    /// document's last quotation.
    /// </summary>
    public void AddTextDifference(ContextType contextType, TextDifferencePair textDifference)
    {
        var document = _Projects.LastOrDefault()?.Documents.LastOrDefault();
        if (contextType == ContextType.QuotationText)
            document?.Quotations.LastOrDefault()?.AddDifference(textDifference);
        else
            document?.AddDifference(textDifference);
    }
}

internal class ProjectModel
{
    private readonly List<DocumentModel> _Documents = new();

    public ProjectModel(string id, string name)
    {
        Id = id;
        Name = name;
    }

    public string Id { get; }

    public string Name { get; }

    public IReadOnlyList<DocumentModel> Documents => _Documents;

    internal void AddDocument(DocumentModel document) => _Documents.Add(document);
}

/// <summary>
/// A document of the report; its name is its id.
/// </summary>
internal class DocumentModel
{
    private readonly List<QuotationModel> _Quotations = new();
    private readonly List<TextDifferencePair> _Differences = new();

    public DocumentModel(string id)
    {
        Id = id;
    }

    public string Id { get; }

    public IReadOnlyList<QuotationModel> Quotations => _Quotations;

    public IReadOnlyList<TextDifferencePair> Differences => _Differences;

    internal void AddQuotation(QuotationModel quotation) => _Quotations.Add(quotation);

    internal void AddDifference(TextDifferencePair difference) => _Differences.Add(difference);
}

internal class QuotationModel
{
    private readonly List<TextDifferencePair> _Differences = new();

    public QuotationModel(string id)
    {
        Id = id;
    }

    public string Id { get; }

    public IReadOnlyList<TextDifferencePair> Differences => _Differences;

    internal void AddDifference(TextDifferencePair difference) => _Differences.Add(difference);
}

/// <summary>
/// The two lines of one difference: the first read is the source, the second the target.
/// </summary>
internal class TextDifferencePair
{
    public TextDifferencePair(TextDifference source, TextDifference target)
    {
        Source = source;
        Target = target;
    }

    public TextDifference Source { get; }

    public TextDifference Target { get; }
}

/// <summary>
/// One side of a difference: its label, the position (Index) and length of the text, and the text
/// as the report shows it.
/// </summary>
internal class TextDifference
{
    public TextDifference(string side, int index, int length, string description)
    {
        Side = side;
        Index = index;
        Length = length;
        Description = description;
    }

    public string Side { get; }

    public int Index { get; }

    public int Length { get; }

    public string Description { get; }
}
