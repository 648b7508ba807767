/*
 * Turns a chosen multimedia file into text by way of an audio file. SetAudioFile must run first:
 * for a video it extracts an MP3 into a temporary folder, and otherwise it uses the file as it is.
 * UploadAudioFile uploads whatever AudioFilePath holds. Transcribe sends a bucket URI together
 * with the configuration's language, speaker and filler-word options. Cleanup deletes only an
 * extracted temporary MP3.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Multimedia;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	public class AITranscription
	{
		public string AudioFilePath { get; private set; }
		public string TranscriptFile { get; private set; }

		private TranscriptImportConfiguration Configuration;

		/// <summary>
		/// True only when SetAudioFile extracted the audio itself, so Cleanup never deletes the
		/// user's own file.
		/// </summary>
		private bool IsTemporaryAudioFile;

		public AITranscription(TranscriptImportConfiguration configuration)
		{
			Configuration = configuration;
		}

		public async Task SetAudioFile(bool IsVideo)
		{
			if (IsVideo)
			{
				AudioFilePath = GetTemporaryDirectory(Configuration.MultimediaFileName);
				// The default token means the extraction cannot be cancelled from here.
				await AudioExtractor.ConvertAsync(Configuration.MultimediaFileName, AudioFilePath, AudioCodec.MP3, default(CancellationToken));
				IsTemporaryAudioFile = true;
			}
			else
			{
				AudioFilePath = Configuration.MultimediaFileName;
				IsTemporaryAudioFile = false;
			}
		}

		public void Cleanup()
		{
			if (IsTemporaryAudioFile)
			{
				try
				{
					File.Delete(AudioFilePath);
				}
				catch (System.Exception)
				{
					// swallow --> can't do anything about this anyway
				}
			}
		}

		public async Task<string> UploadAudioFile()
		{
			return await AudioFilePath.UploadMultimediaFile(null, default(CancellationToken));
		}

		public async Task<TextReply.Types.TranscribeMediaFile> Transcribe(string mediaFileBucketUriString)
		=> await Configuration.TranscriptionLanguage.TranscribeMediaFile(Configuration.SpeakerDiarizationChecked, Configuration.RemoveFillerWordsChecked, mediaFileBucketUriString, null, default(CancellationToken));

		/// <summary>
		/// Returns a file path, not a folder. For example, "D:\media\talk.mp4" becomes
		/// "&lt;temp&gt;\&lt;fixed subfolder&gt;\talk.mp3", so two inputs with the same base name
		/// map to the same file.
		/// </summary>
		private string GetTemporaryDirectory(string multimediaFileName)
		{
			string tempDirectory = Path.Combine(Path.GetTempPath(), "Brightfield Analytics");

			if (!Directory.Exists(tempDirectory))
			{
				Directory.CreateDirectory(tempDirectory);
			}

			string newFileName = Path.GetFileNameWithoutExtension(multimediaFileName) + ".mp3";

			return Path.Combine(tempDirectory, newFileName);
		}
	}
}
