using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    internal static class AtlasDocumentFormat
    {
        /// <summary>
        /// This number only identifies the custom format to the rich edit import manager; it is a
        /// field, not readonly, so it can be reassigned.
        /// </summary>
        public static DocumentFormat Current = new DocumentFormat(19761214);

        /// <summary>
        /// Gets a filter used while users browse for a file in RichEditControl dialogs (when saving or opening a file).
        /// </summary>
        public static readonly FileDialogFilter Filter =
            new FileDialogFilter("ATLAS.ti Documents".NlsNeutral(), "atldoc".NlsNeutral());
    }
}
