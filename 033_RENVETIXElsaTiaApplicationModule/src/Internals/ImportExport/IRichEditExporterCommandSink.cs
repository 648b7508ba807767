/*
 * Receives commands an exporter emits while walking a DevExpress document model, either general or
 * tied to a paragraph, list paragraph, paragraph run, text run or atomic run. It also supplies the
 * analysis flag, the document version Guid and a list of metadata key-value pairs.
 */
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using DocModel = DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
	internal interface IRichEditExporterCommandSink
	{
		bool ForAnalysis { get; }
		Guid DocumentVersionId { get; }
		void EmitCommand(RichEditExporterCommand command);
		void EmitParagraphCommand(DocModel.Paragraph paragraph, RichEditExporterParagraphCommand command);
		void EmitListParagraphCommand(DocModel.Paragraph paragraph, RichEditExporterListParagraphCommand command);
		void EmitNextParagraphCommand(DocModel.ParagraphRun run, RichEditExporterNextParagraphCommand command);
		void EmitTextRunCommand(DocModel.TextRunBase run, RichEditExporterTextRunCommand command);
		void EmitAtomicRunCommand(DocModel.TextRunBase run, RichEditExporterAtomicRunCommand command);
		List<KeyValuePair<string, string>> DocumentMetaInformation { get; }
	}
}
