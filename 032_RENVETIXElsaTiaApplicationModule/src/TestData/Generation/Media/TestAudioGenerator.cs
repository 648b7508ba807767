/*
 * Fills native sample buffers for a generated audio track with test tones. GenerateAudio is the
 * stream callback and dispatches to GenerateMono or GenerateStereo, which copy 16-bit samples from
 * precomputed tone tables. GenerateBuffer builds those tables as sine waves with a rising and
 * fading envelope. Tables and read positions are instance state kept across callbacks, so each
 * call continues where the previous one stopped and the tone loops over the table length.
 */
using System;
using System.Runtime.InteropServices;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    public class TestAudioGenerator
    {
        /// <summary>
        /// Tone tables are built lazily on first use from the stream's sample rate: left is 220 Hz
        /// over 3 s, right is 440 Hz over 1 s.
        /// </summary>
        private short[] LeftBuffer;
        private short[] RightBuffer;
        /// <summary>
        /// Running positions into the tables advance once per written sample and wrap by modulo, so
        /// each tone repeats every table length.
        /// </summary>
        private int LeftSampleIndex;
        private int RightSampleIndex;

        public bool GenerateAudio(AudioStream stream, IntPtr data, int bufferSize, Time time)
        {
            // Only one or two channels are handled; any other count throws NotSupportedException.
            if(stream.AudioChannels == 1)
                GenerateMono(stream, data, bufferSize);
            else if(stream.AudioChannels == 2)
                GenerateStereo(stream, data, bufferSize);
            else
                throw new NotSupportedException();

            // Returns true whenever a buffer was filled.
            return true;
        }

        private void GenerateMono(AudioStream stream, IntPtr data, int bufferSize)
        {
            if(LeftBuffer == null)
                LeftBuffer = GenerateBuffer(stream.SamplesPerSecond, 220, 3);

            // Each mono sample takes 2 bytes, so a 9600-byte buffer holds 4800 samples, which is
            // 0.1 s at 48 kHz.
            for(int i = 0; i < bufferSize; i += 2 /*sampleSize*/)
            {
                int sampleIndex = LeftSampleIndex++ % LeftBuffer.Length;
                short sample = LeftBuffer[sampleIndex];

                Marshal.WriteInt16(data, i, sample);//write the left channel
            }
        }

        private void GenerateStereo(AudioStream stream, IntPtr data, int bufferSize)
        {
            if(LeftBuffer == null)
                LeftBuffer = GenerateBuffer(stream.SamplesPerSecond, 220, 3);

            if(RightBuffer == null)
                RightBuffer = GenerateBuffer(stream.SamplesPerSecond, 440, 1);

            // Stereo is interleaved, so each 4-byte frame holds the left sample at offset i and
            // the right one at i + 2.
            for(int i = 0; i < bufferSize; i += 4 /*sampleSize*/)
            {
                //left channel
                int sampleIndex = LeftSampleIndex++ % LeftBuffer.Length;
                short sample = LeftBuffer[sampleIndex];
                Marshal.WriteInt16(data, i, sample);

                //right channel
                sampleIndex = RightSampleIndex++ % RightBuffer.Length;
                sample = RightBuffer[sampleIndex];
                Marshal.WriteInt16(data, i + 2 /*moves the write head to point to the right sample*/, sample);
            }
        }

        private static short[] GenerateBuffer(int sampleRate, int frequency, double duration)
        {
            int sampleCount = 0;

            // The table is sized to sampleRate * duration rounded up, for example 48000 * 3 =
            // 144000 samples for the left tone.
            short[] bufferPcm16 = new short[(int) (sampleRate * duration).RoundUp()];

            double delta = 1.0 / sampleRate;
            // Phase advance per sample in radians; 220 Hz at 48 kHz gives about 0.0288.
            double omega = Math.PI * frequency * 2.0 / sampleRate;

            double increment = 0;
            double pos = 0;

            // pos advances in floating-point steps of 1/sampleRate, so the loop can run one step
            // more than the table holds; the length check returns before that write.
            while(pos <= duration)
            {
                if(sampleCount >= bufferPcm16.Length)
                {
                    return bufferPcm16;
                }

                // The envelope maps pos/duration onto x from 0 to 5 of the Weibull curve. It is 0
                // at the start, about 0.5 near x = 0.72 and about 0.004 at x = 5, so each loop
                // rises and fades.
                var amplitude = Amplitude(pos / duration);

                var sine = Math.Sin(increment);
                increment += omega;

                // With the envelope peak near 0.5, samples stay around plus or minus 16000, inside
                // the short range.
                var pc16 = (short) (sine * amplitude * 32000);
                bufferPcm16[sampleCount] = pc16;

                sampleCount++;
                pos += delta;
            }

            return bufferPcm16;
        }


        private static double Amplitude(double pos) => Weibull(pos * 5, 1.5, 1.5);

        /// <summary>
        /// Weibull density with shape a and scale b; Math.Pow(Math.E, y) computes e to the power y.
        /// </summary>
        private static double Weibull(double x, double a, double b)
        {
            // https://support.office.com/en-us/article/weibull-distribution-function-2bfa175d-f1ed-48ff-8e37-e1cf886d3bbb
            return a / b * Math.Pow(x / b, a - 1) * Math.Pow(Math.E, -Math.Pow(x / b, a));
        }
    }
}
