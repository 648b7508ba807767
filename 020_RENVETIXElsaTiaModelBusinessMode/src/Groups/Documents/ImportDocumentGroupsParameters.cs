/*
 * Carries the import file path. The public constructor sets Success to false when the path is null
 * or empty.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class ImportDocumentGroupsParameters
    {
        public bool Success { get; set; }
        public string FilePath { get; set; }

        public ImportDocumentGroupsParameters(string filePath)
        {
            FilePath = filePath;
            Success = !string.IsNullOrEmpty(filePath);
        }

        /// <summary>
        /// Success starts as true here, and FilePath stays null.
        /// </summary>
        private ImportDocumentGroupsParameters()
        {
            Success = true;
        }
    }
}
