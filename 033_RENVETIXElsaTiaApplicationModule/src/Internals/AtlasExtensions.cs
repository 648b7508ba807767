/*
 * Loads an ISource into a RichEditControl by briefly registering an AtlasDocumentImporter for the
 * custom format. It then triggers a load with an empty stream so the control calls that importer,
 * and returns the position table the importer built, or null when loading fails.
 */
using System.Diagnostics;
using System.IO;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal static class AtlasExtensions
    {
        public static DocumentPositionTable LoadDocument(this RichEditControl self, ISource source, RichEditDestinationParameters parameters = null)
        {
            Contract.RequiresNotNull(source, nameof(source));

            var importer = new AtlasDocumentImporter(source, parameters);
            var importManager = self.GetService<IDocumentImportManagerService>();
            try
            {
                // Debug builds check that no other importer holds the format. The finally block
                // unregisters this one even when loading throws.
                Debug.Assert(importManager.GetImporter(AtlasDocumentFormat.Current) == null);
                importManager.RegisterImporter(importer);

                if (!self.LoadDocument(new MemoryStream(), AtlasDocumentFormat.Current))
                    return null;
            }
            finally
            {
                importManager.UnregisterImporter(importer);
            }

            return importer.DocumentPositionTable;
        }
    }
}
