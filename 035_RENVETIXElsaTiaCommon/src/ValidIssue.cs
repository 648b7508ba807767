/*
 * Outcomes of a content check; Unspecified is zero and the default, while None stands last.
 */
namespace RENVETIX.ElsaTia.Common
{
    public enum ValidIssue
    {
        Unspecified,
        
        NoContentFound,

        UnableToAccessContent,

        UnableToOpenFile,

        NoXMLHeaderFound,
        FailedToLoadXML,
        UnexpectedRootName,

        None,
    }
}
