/*
 * Work item that carries the EndNote import configuration and the temporary content library; its
 * base file item is always built from the fixed neutral name ignored.txt.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class EndnoteLocationWorkItem : FileWorkItem
    {
        public EndnoteImportConfiguration Configuration { get; }
        public TemporaryContentLibrary TempLibrary { get; }


        public EndnoteLocationWorkItem(EndnoteImportConfiguration configuration, TemporaryContentLibrary library) : base("ignored.txt".NlsNeutral())
        {
            Configuration = configuration;
            TempLibrary = library;
        }
    }
}
