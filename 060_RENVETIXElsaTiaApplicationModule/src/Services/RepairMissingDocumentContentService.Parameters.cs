/*
 * Holds the inputs for a repair: the document, an optional file or folder path, and whether a
 * missing path is asked for as a file or as a folder.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Services
{
    public partial class RepairMissingDocumentContentService
    {
        public class Parameters
        {
            public Document Document;
            public string AlternativeFileSystemLocation;
            public bool AskForFile = true;
        }
    }

    
}
