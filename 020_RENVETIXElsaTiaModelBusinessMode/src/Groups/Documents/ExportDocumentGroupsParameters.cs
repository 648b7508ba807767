/*
 * Holds the export result flag and target file path. Success starts as true.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class ExportDocumentGroupsParameters
    {
        public bool Success { get; set; }

        public string ExportFilePath { get; set; }

        public ExportDocumentGroupsParameters()
        {
            Success = true;
        }
    }
}
