using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Members are numbered implicitly from Undefined = 0, so inserting one shifts every later
    /// value.
    /// </summary>
    [InternalDoNotObfuscate]
    public enum MediaContentAttachmentCategoy
    {
        Undefined,

        // AlbumObserver category
        LookupTable,

        // preview  formats smaller in size and memory for presentation of the 
        // contents within the user interface, a preview can for example be used by a QuotationPresenter
        // or a TextList
        Preview,           
       
        /// <summary>
        /// Cached information and metadata follow the preview category.
        /// </summary>
        CachedInformation,
        MetaData,

        /// <summary>
        /// Name callers use for the lookup table that stores a document's model (the PDF model).
        /// </summary>
        Fundamental = LookupTable,

        /// <summary>
        /// Name callers use for information read from a medium that describes how it is presented
        /// (the presentation info): stored as metadata.
        /// </summary>
        Contextual = MetaData,

        /// <summary>
        /// Names the project transfer gives: an attachment of unknown type; the PDF model that a
        /// transfer bundle carries with a PDF (written as "pdfLookup", read back as the PDF
        /// model's lookup table); the RTF paragraph lookup table, stored as metadata as the legacy
        /// text conversion stores it.
        /// </summary>
        Unknown = Undefined,
        DisplayableDocument = LookupTable,
        RtfLut = MetaData,
    }
}
