/*
 * Sends text-service cloud actions: asking for the remaining transcription time, listing the
 * languages that transcription supports, uploading a media file and asking for its transcription.
 * Each method builds an ActionRequest and sends it, through either the given authorized backend or
 * one shared static TextActionProcessor. The reply is checked the same way each time: if it
 * carries ExceptionInfo, the remote stack trace is logged and a TextException with the remote
 * description is thrown before any result field is read. Upload and transcription go together: the
 * bucket URI string that UploadMultimediaFile returns is what TranscribeMediaFile expects as
 * audioFileUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public static class TextExtensions
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// One processor instance serves every static method in this class that does not go through
		/// an authorized backend.
		/// </summary>
		private static readonly TextActionProcessor TextActionProcessor = new TextActionProcessor();

		/// <summary>
		/// Goes through the caller's authorized backend, which fills in the request through the
		/// callback; the AI server region is passed to it separately.
		/// </summary>
		public static async Task<TimeSpan> GetAvailableTranscriptionSecondsAsync(this IAuthorizedBackend authorizedBackend,
			Progress<IMultiLevelProgress> progress = null,
			CancellationToken cancellationToken = default)
		{
			// --- get available transcription seconds information using the AuthorizedBackend ---
			var aiReply = await authorizedBackend.ProcessActionRequestAsync(request =>
			{
				request.CloudContext.AttachLogToResponse = true;
				// Skipping the cache matters because the remaining seconds change as
				// transcriptions are used.
				request.CloudContext.CacheMode = ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
				request.Text = new TextRequest
				{
					GetAvailableTranscriptionSeconds = new TextRequest.Types.GetAvailableTranscriptionSeconds()
				};
			}, CloudHelper.GetAIServerRegion(), progress, cancellationToken);

			// The property pattern matches only a non-null Exception, so a reply without
			// ExceptionInfo goes straight on to read its result.
			if (aiReply.ExceptionInfo?.Exception is { } exception)
			{
				// Converts the remote trace's line feeds to CR LF so that each frame shows up on
				// its own line in the log.
				Log.Fatal(exception.StackTrace.Replace("\n", "\r\n"));
				throw new TextExceptions.TextException(exception.Description);
			}

			// The reply holds a number of seconds; 5400, for example, becomes a TimeSpan of 1 h 30
			// min.
			return TimeSpan.FromSeconds(aiReply.Text.GetAvailableTranscriptionSeconds.AvailableTranscriptionSeconds);
		}

		/// <summary>
		/// Unlike the other methods, this one is not an extension method and needs no backend; it
		/// sends its request through the shared processor with no CloudContext.
		/// </summary>
		public static async Task<List<TranscriptionLanguage>> GetAvailableTranscriptionLanguagesAsync(CancellationToken cancellationToken = default)
		{
			// The server returns the language names in the UI language; for a German display
			// culture, TwoLetterISOLanguageName gives "de".
			var language = RegistryHelper.DisplayCulture;
			var request = new ActionRequest
			{
				RequestId = Guid.NewGuid().ToString(),
				Text = new TextRequest
				{
					GetSupportedTranscriptionLanguages = new TextRequest.Types.GetSupportedTranscriptionLanguages
					{
						UiLanguageIetfCode = language.TwoLetterISOLanguageName
					}
				}
			};

			var response = await TextActionProcessor.ProcessAsync(request, request.RequestId, null, cancellationToken);

			if (response.ExceptionInfo?.Exception is { } exception)
			{
				Log.Fatal(exception.StackTrace.Replace("\n", "\r\n"));
				throw new TextExceptions.TextException(exception.Description);
			}

			return CreateTranscriptionLanguages(response.Text.GetSupportedTranscriptionLanguages);
		}

		private static List<TranscriptionLanguage> CreateTranscriptionLanguages(TextReply.Types.GetSupportedTranscriptionLanguages result)
		{
			// Turns each IETF-code/name pair of the reply map into one TranscriptionLanguage, in
			// the order the map enumerates; an empty map gives an empty list.
			return result.SupportedLanguagesIetfToName.Select(item => new TranscriptionLanguage(item.Key, item.Value)).ToList();
		}

		/// <summary>
		/// Extension on the local media file path; returns the bucket URI string that
		/// TranscribeMediaFile later needs.
		/// </summary>
		public static async Task<string> UploadMultimediaFile(this string audioFilePath, Progress<IMultiLevelProgress> progress = null, CancellationToken cancellationToken = default)
		{
			// A fresh Guid request id is sent both inside the request and as the separate id
			// argument to ProcessAsync.
			var request = new ActionRequest
			{
				RequestId = Guid.NewGuid().ToString(),
				Text = new TextRequest()
				{
					UploadMediaFileForTranscription = new TextRequest.Types.UploadMediaFileForTranscription
					{
						MediaFilePath = audioFilePath
					}
				},
				CloudContext = new ActionRequest.Types.CloudContext
				{
					Region = CloudHelper.GetAIServerRegion(),
					AttachLogToResponse = true,
					CacheMode = ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache
				}
			};

			var response = await TextActionProcessor.ProcessAsync(request, request.RequestId, null, cancellationToken);

			if (response.ExceptionInfo?.Exception is { } exception)
			{
				Log.Fatal(exception.StackTrace.Replace("\n", "\r\n"));
				throw new TextExceptions.TextException(exception.Description);
			}

			return response.Text.UploadMediaFileForTranscription.MediaFileBucketUriString;
		}

		/// <summary>
		/// Extension on the IETF language code, for example a code taken from a
		/// TranscriptionLanguage returned by GetAvailableTranscriptionLanguagesAsync.
		/// </summary>
		public static async Task<TextReply.Types.TranscribeMediaFile> TranscribeMediaFile(this string languageCode, bool speakerDiarization, bool removeFillerWords,
			string audioFileUrl, Progress<IMultiLevelProgress> progress = null, CancellationToken cancellationToken = default)
		{
			var request = new ActionRequest
			{
				RequestId = Guid.NewGuid().ToString(),
				Text = new TextRequest
				{
					TranscribeMediaFile = new TextRequest.Types.TranscribeMediaFile
					{
						LanguageIetfCode = languageCode,
						SpeakerDiarization = speakerDiarization,
						RemoveFillerWords = removeFillerWords,
						MediaFileBucketUriString = audioFileUrl
					}
				},
				CloudContext = new ActionRequest.Types.CloudContext
				{
					Region = CloudHelper.GetAIServerRegion(),
					AttachLogToResponse = true
				}
			};

			var response = await TextActionProcessor.ProcessAsync(request, request.RequestId, null, cancellationToken);

			if (response.ExceptionInfo?.Exception is { } exception)
			{
				Log.Fatal(exception.StackTrace.Replace("\n", "\r\n"));
				throw new TextExceptions.TextException(exception.Description);
			}

			// Returns the whole transcription reply message, not just its text, so callers can
			// read all of its fields.
			return response.Text.TranscribeMediaFile;
		}
	}
}
