/*
 * Holds the options chosen when importing a transcript: files, speaker coding, external
 * referencing, the last folder and the target document.
 */
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	public class ImportTranscriptConfiguration
	{
		public string TranscriptFilename { get; set; }
		public bool CodeSpeakers { get; set; }
		public string MultimediaFilename { get; set; }
		public bool ReferenceAsExternalFile { get; set; }
		public string LastUsedFolder { get; set; }
		public Document SelectedExistingDocument { get; set; }
	}
}
