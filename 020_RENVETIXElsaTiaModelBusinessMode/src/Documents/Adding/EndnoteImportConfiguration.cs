/*
 * Holds the user's choices for an EndNote import as plain settable properties, with no validation
 * and no defaults beyond false and null. EndnoteDocumentWorkItem reads the Import flags one by one
 * in GetDocumentGroupNames to decide which record fields become document groups.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;

public class EndnoteImportConfiguration
{
    public string Filename
    {
        get;
        set;
    }

    public bool ImportAbstractAsDocument
    {
        get;
        set;
    }

    public bool AuthorInDocumentName
    {
        get;
        set;
    }

    public bool YearInDocumentName
    {
        get;
        set;
    }

    /// <summary>
    /// Only affects the group for the first listed author; co-authors are governed by
    /// ImportCoAuthors.
    /// </summary>
    public bool ImportFirstAuthor 
    {
        get; 
        set; 
    }
    public bool ImportCoAuthors
    {
        get;
        set;
    }
    public bool ImportWorkType
    {
        get;
        set;
    }
    public bool ImportLanguage
    {
        get;
        set;
    }
    public bool ImportPeriodical
    {
        get;
        set;
    }
    public bool ImportApplication
    {
        get;
        set;
    }
    public bool ImportYear
    {
        get;
        set;
    }
    public bool ImportVolume
    {
        get;
        set;
    }
    public bool ImportIssue
    {
        get;
        set;
    }
    public bool ImportEdition
    {
        get;
        set;
    }
    public bool ImportPublisher
    {
        get;
        set;
    }

}
