using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    /// <summary>
    ///     The AtlasRichEditDestinationParameters class extends the RichEdit Destination Parameters class with
    /// 	members needed for ATLAS.ti document positions and text marks.
    /// </summary>
    internal class AtlasRichEditDestinationParameters : RichEditDestinationParameters
    {
        /// <summary>
        /// Owner passed on to the DocumentPositionTable created after loading.
        /// </summary>
        public IDocumentPositionTableOwner DocumentPositionTableOwner { get; set; }

        /// <summary>
        /// Medium stored in the saved content that is built from the import mappings.
        /// </summary>
        public Medium DocumentMedium { get; set; }
    }
}
