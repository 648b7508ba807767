using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.Text
{
    /// <summary>
    /// Access to the text lookup table that is stored as an attachment of a medium's content.
    /// </summary>
    public static class TextLookupTableServices
    {
        public const string AttachmentName = "TextLookupTable";

        /// <summary>
        /// The attachment of the medium's current content that holds the text lookup table.
        /// </summary>
        public static readonly MediaAttachmentDescriptor AttachmentDescriptor = new MediaAttachmentDescriptor(MediaContentAttachmentCategoy.LookupTable, AttachmentName);

        /// <summary>
        /// Reports whether the medium has a text lookup table attached.
        /// </summary>
        public static bool ContainsLookupTable(Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            return medium.ExistsAttachment(AttachmentDescriptor);
        }

        /// <summary>
        /// Loads the text lookup table attached to the medium; null when the medium has no content
        /// or no table.
        /// </summary>
        public static ITextLookupTable GetTextLookupTable(Medium medium, ProjectSession projectSession)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            Contract.RequiresNotNull(projectSession, nameof(projectSession));
            if (!medium.HasContent)
                return null;

            ITextLookupTable table = null;
            new MediaAccessor(projectSession, medium).WithAccessToAttachmentDo(
                AttachmentDescriptor,
                attachmentAccessor => attachmentAccessor.WithContentReadStreamDo(str => { table = ApplicationServices.GetService<LoadTextLookupTable>()(str); }));
            return table;
        }
    }
}
