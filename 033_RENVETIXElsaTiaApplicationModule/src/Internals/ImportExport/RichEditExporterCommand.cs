/*
 * Each delegate receives the DocumentBuilder to act on. The plain and paragraph forms return
 * nothing, while the list-paragraph, next-paragraph, text-run and atomic-run forms return an (int,
 * string) pair to their caller.
 */
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
	// Commands for generating a document from a DevExpress RichEdit document
	//
	internal delegate void RichEditExporterCommand(DocumentBuilder builder);

	internal delegate void RichEditExporterParagraphCommand(DocumentBuilder builder);

	internal delegate (int, string) RichEditExporterListParagraphCommand(DocumentBuilder builder);

	internal delegate (int, string) RichEditExporterNextParagraphCommand(DocumentBuilder builder);

	internal delegate (int, string) RichEditExporterTextRunCommand(DocumentBuilder builder);

	internal delegate (int, string) RichEditExporterAtomicRunCommand(DocumentBuilder builder);
}
