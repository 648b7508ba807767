/*
 * Kinds of location a legacy data source can have, including URLs.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.ProjectReader;

public enum DataSourceLocationType 
    {
    Unknown, 
    Memo, 
    Embedded, 
    ManagedFile, 
    ManagedDocument, 
    Linked, 
    Url
    }
