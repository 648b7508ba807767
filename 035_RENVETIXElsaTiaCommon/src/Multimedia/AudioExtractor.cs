/*
 * Re-encodes the audio of a media file into an MP3 or AAC file at 96 kb/s through Media
 * Foundation, on a thread-pool task, and defines the exception used for failed conversions.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using NAudio.Wave;
using static System.IO.Path;

namespace RENVETIX.ElsaTia.Common.Multimedia
{
    public class AudioExtractor
    {
        public static async Task ConvertAsync(string sourceFilename, string targetFilename, AudioCodec codec = AudioCodec.MP3,
            CancellationToken cancellationToken = default)
        {
            // The token passed to Task.Run only keeps the work from starting when it is already
            // cancelled.
            await Task.Run(() => { Convert(sourceFilename, targetFilename, codec, cancellationToken); }, cancellationToken);
        }

        private static void Convert(string sourceFilename, string targetFilename, AudioCodec codec, CancellationToken cancellationToken = default)
        {
            const int bitRate = 96000; // 96 kb/s
            try
            {
                using MediaFoundationReader reader = new MediaFoundationReader(sourceFilename);
                // Any codec value other than AAC produces MP3.
                if (codec == AudioCodec.AAC)
                {
                    MediaFoundationEncoder.EncodeToAac(reader, targetFilename, bitRate);
                }
                else
                {
                    MediaFoundationEncoder.EncodeToMp3(reader, targetFilename, bitRate);
                }
            }
            catch (FileNotFoundException)
            {
                // A missing source file propagates unchanged.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure is wrapped, with the original as inner exception, so callers
                // catch one type.
                throw new ExtractionException("Audio re-sampling failed", ex);
            }
        }
    }

    public class ExtractionException : Exception
    {
        public ExtractionException()
        {
        }

        public ExtractionException(string message)
            : base(message)
        {
        }

        public ExtractionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
