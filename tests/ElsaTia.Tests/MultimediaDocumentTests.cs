using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaFoundation;
using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Audio documents (part 002's multimedia code over the MediaFoundation stand-in, which reads the
/// file with TagLibSharp).
/// </summary>
public partial class DocumentKindsTests
{
	/// <summary>
	/// A WAV file of the given length: 8 kHz, mono, 16-bit PCM; a square wave at half the full
	/// level in the first second, silence after it.
	/// </summary>
	private static void WriteWav(string path, double seconds)
	{
		int samples = (int)(8000 * seconds);
		int dataLength = samples * 2;
		using var writer = new BinaryWriter(File.Create(path));
		writer.Write(Encoding.ASCII.GetBytes("RIFF"));
		writer.Write(36 + dataLength);
		writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
		writer.Write(16);
		writer.Write((short)1);
		writer.Write((short)1);
		writer.Write(8000);
		writer.Write(16000);
		writer.Write((short)2);
		writer.Write((short)16);
		writer.Write(Encoding.ASCII.GetBytes("data"));
		writer.Write(dataLength);
		for (int i = 0; i < samples; i++)
			writer.Write((short)(i >= 8000 ? 0 : i % 2 == 0 ? 16384 : -16384));
	}

	/// <summary>
	/// The multimedia check of the add-documents pipeline (CheckMultimediaFileQualityStep, which the
	/// multimedia plugin's GetMultimediaPipelineStepsService adds) refuses a ".wav" file that holds text
	/// and accepts a WAV file as audio; the audio document then gets its presentation info when its
	/// medium is added (CreateMultimediaAssociatedInformationService, as the plugin registers it), and
	/// keeps it over save and reopen.
	/// </summary>
	[Fact]
	public void AudioDocumentKeepsItsPresentationInfoAfterReopen()
	{
		var wav = Path.Combine(Start.Folder, "interview.wav");
		WriteWav(wav, 1.5);
		var libraryId = Start.CreateProject("Recordings");
		var session = Start.Open(libraryId);
		var check = QualityStep<CheckMultimediaFileQualityStep>(session, "RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments.GetMultimediaPipelineStepsService");

		var notWav = Path.Combine(Start.Folder, "notes.wav");
		File.WriteAllText(notWav, "Only text, no sound.");
		var refused = Checked(session, check, notWav, MediaContentType.AudioFile);
		Assert.Equal(MediaContentType.Undefined, refused.MediaContentType);
		AssertRefusedWith(refused, UiStrings.CheckMultimediaFileQualityStep__This_is_not_a_multimedia_file_or_the_file.UiString());
		var accepted = Checked(session, check, wav, MediaContentType.AudioFile);
		Assert.Equal((MediaContentType.Audio, false), (accepted.MediaContentType, accepted.HasErrors));

		session.RegisterService(typeof(CreateAssociatedInformationService), new CreateMultimediaAssociatedInformationService(session));
		var document = AddFileDocument(session, wav, MediaContentType.Audio, "Interview 1");
		Start.SaveAndClose(session);

		session = Start.Open(libraryId);
		var reopened = Assert.Single(session.Project.Documents);
		Assert.Equal((document.Id, MediaContentType.Audio), (reopened.Id, reopened.Medium.MediaType));
		var info = PresentationInfoServices.GetPresentationInfo(reopened, session);
		Assert.Equal((15_000_000L, new FileInfo(wav).Length, true, false), (info.Duration?.Value, info.FileSize, info.HasAudio, info.HasVideo));
		var stream = Assert.Single(info.Streams);
		Assert.True(stream.IsSelected);
		var format = Assert.IsType<AudioMediaTypeInfo>(Assert.Single(stream.MediaTypes));
		Assert.Equal((1, 8000, 16, 16000, false), (format.AudioChannels, format.SamplesPerSecond, format.BitsPerSample, format.AverageBytesPerSecond, format.IsCompressedFormat));

		// The waveform preview (as the audio thumbnail makes it): half the full level, then silence.
		var preview = AudioPreviewProvider.Factory.GetPreviewProvider(reopened, session);
		Assert.True(preview.GeneratePreviewBlocking(10000, true));
		using (var accessor = preview.GetPreviewAccessor())
		{
			var levels = new List<double>();
			Assert.True(accessor.Access(Time.Zero, accessor.Length, 3, 1, true, (index, level) => { levels.Add(level); return true; }));
			Assert.Equal((15_000_000L, 1), (accessor.Length.Value, (int)accessor.ResampleHeader.Channels));
			Assert.Equal(new[] { 50d, 50d, 0d }, levels);
		}
		session.Dispose();
	}

	/// <summary>
	/// Two overlapping quotations of an audio document (milliseconds 0 to 999 and 500 to 1499), split as
	/// the quotation reader's split command does, give three pieces of the recording.
	/// </summary>
	[Fact]
	public void OverlappingAudioQuotationsSplitIntoThreePieces()
	{
		var wav = Path.Combine(Start.Folder, "split.wav");
		WriteWav(wav, 1.5);
		var session = Start.Open(Start.CreateProject("Audio split"));
		var document = AddFileDocument(session, wav, MediaContentType.Audio, "Interview 1");
		var quotations = new[] { (0, 999), (500, 1499) }
			.Select(r => Start.Work(wu => new CreateQuotationAction(session, document.DefaultLayer(), new MultimediaLocation(new Interval(r.Item1, r.Item2))).Execute(wu)))
			.ToArray();

		var pieces = Start.Work(wu => new SplitCooccurringQuotationsAction(session, quotations).Execute(wu));

		var intervals = pieces.Select(q => ((MultimediaLocation)q.Location).Interval).Select(i => (i.FirstIndex, i.LastIndex)).OrderBy(i => i.FirstIndex);
		Assert.Equal(new[] { (0, 499), (500, 999), (1000, 1499) }, intervals);
		session.Dispose();
	}
}
