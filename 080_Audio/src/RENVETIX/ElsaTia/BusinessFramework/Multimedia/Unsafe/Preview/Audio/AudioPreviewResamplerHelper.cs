/*
 * Holds internal compile-time string constants: two XAML namespace identifiers, the major and
 * minor version parts kept as strings, and the application executable's file name.
 */
using System;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Unsafe.Preview.Audio;

public unsafe class AudioPreviewResamplerHelper
{
    /// <summary>
    /// TimeSpan ticks are 100 ns, so 10,000,000 make one second; every time and index conversion
    /// below multiplies or divides by it.
    /// </summary>
    private const long SecondsToTicks = 10000000L;

    public readonly int Channels;
    public readonly int BitsPerSample;
    public readonly int SamplesPerSecond;
    /// <summary>
    /// Bytes per frame; ProcessSample divides the buffer length by it to count frames, so a
    /// trailing partial frame is dropped.
    /// </summary>
    public readonly int BlockAlignment;

    /// <summary>
    /// Length of one output bin in ticks; bin n starts at n times this value, so 1,000,000 gives
    /// ten bins per second.
    /// </summary>
    public readonly long DestinationSampleDistance;

    /// <summary>
    /// A mutable struct in a non-readonly field, so member calls on it update the stored bin in
    /// place; copying it into a local would lose those updates.
    /// </summary>
    private ResampleBinInfoStruct ResampleBinInfo;

    /// <summary>
    /// Receives one value per channel per bin: the bin index, the channel and the RMS level, which
    /// lies between 0 and 128 for both bit depths.
    /// </summary>
    public delegate void WriteSampleDelegate(
        long  sampleIndex,
        int   channel,
        byte  value
    );

    private readonly WriteSampleDelegate WriteSample;

    public AudioPreviewResamplerHelper(
        int                  channels,
        int                  bitsPerSample,
        int                  samplesPerSecond,
        int                  blockAlignment,
        long                 sampleInterval,
        WriteSampleDelegate  writeSample
    ) {
        if(channels <= 0 || channels > 100)
            throw new ArgumentOutOfRangeException(nameof(channels));
        
        if( bitsPerSample != 8 && bitsPerSample != 16)
            throw new ArgumentOutOfRangeException(nameof(bitsPerSample));
        
        if( samplesPerSecond <= 0)
            throw new ArgumentOutOfRangeException(nameof(samplesPerSecond));

        if( blockAlignment <= 0)
            throw new ArgumentOutOfRangeException(nameof(blockAlignment));
        
        // Frames may carry padding, so the alignment only has to reach channels times bits over
        // eight; stereo 16-bit needs at least 4.
        if( blockAlignment < (channels * bitsPerSample/ 8))
            throw new ArgumentException( "blockAlignment does not match channels * bitsPerSample".NlsNeutral() );

        if(sampleInterval < 1000)
            throw new ArgumentOutOfRangeException(nameof(sampleInterval), "Must be between 1000 (0.1 ms / 10.000 Hz) and 100000000 (10 secs / 0.1 Hz)".NlsNeutral());
        
        if(sampleInterval > 100000000)
            throw new ArgumentOutOfRangeException(nameof(sampleInterval), "Must be between 1000 (0.1 ms / 10.000 Hz) and 100000000 (10 secs / 0.1 Hz)".NlsNeutral());
 
        if(writeSample == null)
            throw new ArgumentNullException(nameof(writeSample));

        Channels            =   channels;
        BitsPerSample       =   bitsPerSample;
        SamplesPerSecond    =   samplesPerSecond;
        BlockAlignment      =   blockAlignment;

        DestinationSampleDistance =  sampleInterval;

        ResampleBinInfo     =   new ResampleBinInfoStruct(channels);


        WriteSample         =   writeSample;

        // Ticks per source frame, truncated: 44,100 Hz gives 226. A bin shorter than that is
        // rejected, so at 8,000 Hz (1,250 ticks) the minimum interval of 1,000 fails.
        var interval        =   SecondsToTicks / samplesPerSecond;

        if(DestinationSampleDistance < interval)
            throw new ArgumentException();
    }

    /// <summary>
    /// Floor of time times rate: at 44,100 Hz one second maps to frame 44,100. Used for bin edges.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    // ReSharper disable once ParameterTypeCanBeEnumerable.Local
    private long TimeToSourceIndex(TimeSpan time) 
        => (time.Ticks * SamplesPerSecond) / SecondsToTicks;
    
    /// <summary>
    /// Adds half a second of ticks before dividing so the result rounds to the nearest frame: at
    /// 44,100 Hz, 113 ticks gives frame 0 and 114 ticks gives frame 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    // ReSharper disable once ParameterTypeCanBeEnumerable.Local
    private long TimeToSourceIndexRounded(TimeSpan time) 
        => (time.Ticks * SamplesPerSecond + (SecondsToTicks + 1) / 2) / SecondsToTicks;

    /// <summary>
    /// Floor division, so a time exactly on a bin edge belongs to the later bin.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    // ReSharper disable once ParameterTypeCanBeEnumerable.Local
    private long TimeToDestinationIndex(TimeSpan time)
        =>  time.Ticks / DestinationSampleDistance;

    /// <summary>
    /// Rounds to the nearest tick by adding half the rate before dividing: frame 1 at 44,100 Hz
    /// gives 227 ticks.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private TimeSpan SourceIndexToTime(long index)
        =>  new TimeSpan((index * SecondsToTicks + (SamplesPerSecond / 2)) / SamplesPerSecond);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private TimeSpan DestinationIndexToTime(long index)
        =>  new TimeSpan(DestinationSampleDistance * index);

    /// <summary>
    /// Describes the bin being filled: its output index, its source frame range as a half-open
    /// interval with matching snapped times, and squared-sample sums. Sum1 and Sum2 serve mono and
    /// stereo; Sums serves every other channel count.
    /// </summary>
    private struct ResampleBinInfoStruct
    {
                        public  long                BinIndex;
                        public  TimeSpan            BinStartTime;
                        public  TimeSpan            BinEndTime;
                        public  long                SourceStartIndex;
                        public  long                SourceEndIndex;
        /// <summary>
        /// The array reference is fixed, but its elements are cleared and reused for every bin.
        /// </summary>
        public readonly long[]              Sums;
                        public  long                Sum1;
                        public  long                Sum2;
                        public  int                 ResampledSamples;

        public ResampleBinInfoStruct(int channels)
        {
            BinIndex = 0;
            BinStartTime = TimeSpan.Zero;
            BinEndTime = TimeSpan.Zero;
            SourceStartIndex = 0;
            SourceEndIndex = 0;
            Sums = new long[channels];
            Sum1 = 0;
            Sum2 = 0;
            ResampledSamples = 0;
        }

        /// <summary>
        /// Derives the frame range from the bin's tick span with the floor mapping, then snaps both
        /// edges back to times. With 1,000,000-tick bins at 44,100 Hz, bin 3 spans ticks 3,000,000
        /// to 4,000,000, so frames 13,230 up to 17,640, 4,410 frames.
        /// </summary>
        private void SetValues(
            AudioPreviewResamplerHelper    resampler, 
            long                           binIndex
        ) {
            BinIndex            = binIndex;
            // BinIndex is read back through resampler.ResampleBinInfo; every call runs on that
            // very field, so this is the value just assigned.
            var time            = resampler.DestinationIndexToTime(resampler.ResampleBinInfo.BinIndex);
            SourceStartIndex    = resampler.TimeToSourceIndex      ( time );
            SourceEndIndex      = resampler.TimeToSourceIndex      ( new TimeSpan( time.Ticks + resampler.DestinationSampleDistance ) );
            BinStartTime        = resampler.SourceIndexToTime      ( SourceStartIndex );
            BinEndTime          = resampler.SourceIndexToTime      ( SourceEndIndex );
        }

        /// <summary>
        /// Both the snapped time and the frame index must lie in their half-open ranges; an end
        /// edge belongs to the next bin.
        /// </summary>
        public bool ValidateValues(
            // ReSharper disable once ParameterTypeCanBeEnumerable.Local
            TimeSpan    sourceTime, 
            long        sourceIndex
        ) {
            if(BinStartTime.Ticks > sourceTime.Ticks || sourceTime.Ticks >= BinEndTime.Ticks)
                return false;

            return ValidateSourceIndex(sourceIndex);
        }

        public bool ValidateSourceIndex(long sourceIndex) {
            if(SourceStartIndex > sourceIndex || sourceIndex >= SourceEndIndex)
                return false;

            return true;
        }

        /// <summary>
        /// Dividing by the bin length can land one bin away from the floor-mapped frame ranges, so
        /// the computed bin and then its two neighbours are tried. If none accepts, the bin before
        /// the computed one stays set.
        /// </summary>
        public void CalculateNextBin(
            AudioPreviewResamplerHelper    resampler, 
            // ReSharper disable once ParameterTypeCanBeEnumerable.Local
            TimeSpan                       sourceTime, 
            long                           sourceIndex
        ) {
            var binIndex    = resampler.TimeToDestinationIndex(sourceTime);
            SetValues(resampler, binIndex);
            
            if(ValidateValues(sourceTime, sourceIndex))
                return;
            
            SetValues(resampler, binIndex + 1);
            
            if(ValidateValues(sourceTime, sourceIndex))
                return;
            
            SetValues(resampler, binIndex - 1);
            
            ValidateValues(sourceTime, sourceIndex);
        }

        /// <summary>
        /// Steps to the following bin without a search; the validation result is discarded. Used
        /// when frames run straight on into the next bin.
        /// </summary>
        public void CalculateNextBin(
            AudioPreviewResamplerHelper    resampler, 
            long                           sourceIndex
        ) {
            SetValues(resampler, BinIndex + 1);
            ValidateSourceIndex(sourceIndex);
        }
    }

    /// <summary>
    /// Keeps the open bin while the frame index lies in it, so a buffer that continues a partly
    /// filled bin adds to the same sums. The initial range from 0 to 0 matches no index, so the
    /// first call always looks up a bin.
    /// </summary>
    private int EnsureResampleBin(
        TimeSpan sourceTime, 
        long     sourceIndex
    ) {
        if(!ResampleBinInfo.ValidateSourceIndex( sourceIndex )) {
                // A bin left open by an earlier buffer is emitted before another bin is begun.
                if(ResampleBinInfo.ResampledSamples > 0)
                    CloseResampleBin(0);
                ResampleBinInfo.CalculateNextBin(this, sourceTime, sourceIndex);
        }

        // Frames left up to the bin end, counting the given frame: range 13,230 to 17,640 and
        // index 17,000 give 640.
        return (int)(ResampleBinInfo.SourceEndIndex - sourceIndex);
    }

    private int NextResampleBin(
        long sourceIndex
    ) {
        ResampleBinInfo.CalculateNextBin(this, sourceIndex);
        return (int)(ResampleBinInfo.SourceEndIndex - sourceIndex);
   }

    /// <summary>
    /// Adds the frames counted in this call to those carried over from earlier buffers, writes one
    /// RMS value per channel, then zeroes every accumulator for the next bin. A bin with no frames
    /// writes 0 on each channel instead of dividing by zero. Example: 4,410 mono 16-bit frames all
    /// at 16,384 add 4,096 each, mean 4,096, written as 64.
    /// </summary>
    private void CloseResampleBin(
        int processedSamples
    ) {
        ResampleBinInfo.ResampledSamples += processedSamples;

        var resampledSamples = ResampleBinInfo.ResampledSamples;
        if(resampledSamples == 0)
            for (var channel = 0; channel < Channels; ++channel)
                WriteSample( ResampleBinInfo.BinIndex, channel, 0);
        else if(Channels == 2) {
            WriteSample(
                ResampleBinInfo.BinIndex, 
                0, 
                (byte)Math.Sqrt( ResampleBinInfo.Sum1 / (double)resampledSamples)
            );
            WriteSample(
                ResampleBinInfo.BinIndex, 
                1, 
                (byte)Math.Sqrt( ResampleBinInfo.Sum2 / (double)resampledSamples)
            );
        }
        else if(Channels == 1)
            WriteSample(
                ResampleBinInfo.BinIndex, 
                0, 
                (byte)Math.Sqrt( ResampleBinInfo.Sum1 / (double)resampledSamples)
            );
        else
            for (var channel = 0; channel < Channels; ++channel)
                WriteSample(
                    ResampleBinInfo.BinIndex, 
                    channel, 
                    (byte)Math.Sqrt( ResampleBinInfo.Sums[channel] / (double)resampledSamples)
                );

        ResampleBinInfo.ResampledSamples = 0;
        ResampleBinInfo.Sum1 = 0;
        ResampleBinInfo.Sum2 = 0;
        
        for (var channel = 0; channel < ResampleBinInfo.Sums.Length; ++channel)
            ResampleBinInfo.Sums[channel] = 0;
   }

    /// <summary>
    /// Returns false and reads nothing for a null pointer or a non-positive length; otherwise reads
    /// every whole frame in the buffer and returns true.
    /// </summary>
    public bool ProcessSample(
        TimeSpan    time, 
        IntPtr      pData, 
        int         currentLength
    ) {
        if(pData == IntPtr.Zero)
            return false;

        if(currentLength <= 0)
            return false;
 
        // The timestamp is rounded to a frame index and replaced by that frame's time, so bin
        // lookup and frame ranges use the same grid.
        var index   =   TimeToSourceIndexRounded(time);
        time        =   SourceIndexToTime(index);

        // count counts down the frames still needed to fill the bin; samples keeps its start value
        // so the frames read here can be told apart from those carried over.
        var count   =   EnsureResampleBin(time, index);
        var samples =   count;

        var sampleCount = currentLength / BlockAlignment;

        // index runs over the absolute frame indices the buffer covers; each pass reads one frame.
        for ( var limit = index + sampleCount; index < limit; ++index) {
            pData = ReadSample(pData);

            if(--count == 0)
            {
                // Bin full: writes it using the frames read here plus any carried over, then moves
                // straight to the following bin.
                CloseResampleBin(samples);
                count = NextResampleBin(index);
                    
                samples = count;
            }
        }
            
        // This records the part of the current bin filled by this buffer: samples - count is the
        // number of frames read into it. The bin is emitted once a later buffer fills it.
        ResampleBinInfo.ResampledSamples += samples - count;

        return true;
   }

    /// <summary>
    /// Reads one frame at pData, adds each channel's squared value to its sum and returns the
    /// address just past the channel samples read. 16-bit squares are shifted right by 16 so both
    /// depths share one scale: -32,768 squared is 2^30, shifted 16,384, and -128 squared is also
    /// 16,384, so the RMS tops out at 128 and fits a byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private IntPtr ReadSample(IntPtr pData) 
    {
       if(BitsPerSample == 16)
       {
            var ps = (short*)pData;
            if(Channels == 2) 
            {
                // Squared in int: at most 2^30, which fits.
                int val     =   *ps;
                var sum     =   ResampleBinInfo.Sum1;  // Cache struct members;
                sum         +=  (val * val) >> 16;
                
                ResampleBinInfo.Sum1 = sum;             // Store struct members

                val         =   ps[1];
                sum         =   ResampleBinInfo.Sum2;   // Cache struct members;
                sum         +=  (val * val) >> 16;
                
                ResampleBinInfo.Sum2 = sum;             // Store struct members
                
                return pData + 2 * 2;
            } 
            else if(Channels == 1) 
            {
                int val     =   *ps;
                var sum     =   ResampleBinInfo.Sum1;  // Cache struct members;
                sum         +=  (val * val) >> 16;
                
                ResampleBinInfo.Sum1 = sum;             // Store struct members

                return pData + 1 * 2;
            } 
            else 
            {
                for (var channel = 0; channel < Channels; ++channel) {
                    int val     =   *ps;
                    var sum     =   ResampleBinInfo.Sums[channel];
                    sum         +=   (val * val) >> 16;
                    
                    ResampleBinInfo.Sums[channel] = sum;
                    
                    ++ps;
                }

                return (IntPtr)ps;
            }
       }
       else if(BitsPerSample == 8)
       {
            // 8-bit data is read as signed bytes and squared without a shift.
            var ps = (sbyte*)pData;
            if (Channels == 2) 
            {
                int val =   *ps;
                var sum =   ResampleBinInfo.Sum1;       // Cache struct members;
                sum     +=  (val * val);
                
                ResampleBinInfo.Sum1 = sum;             // Store struct members

                val     =   ps[1];
                sum     =  ResampleBinInfo.Sum2;        // Cache struct members;
                sum     +=  (val * val);
                
                ResampleBinInfo.Sum2 = sum;             // Store struct members

                return pData + 2;
            } 
            else if (Channels == 1) 
            {
                int val =   *ps;
                var sum =   ResampleBinInfo.Sum1;       // Cache struct members;
                sum     +=  (val * val);
                
                ResampleBinInfo.Sum1 = sum;             // Store struct members

                return pData + 1;
            } 
            else 
            {
                for (var channel = 0; channel < Channels; ++channel) {
                    int val   =   *ps;
                    var sum   =   ResampleBinInfo.Sums[channel];
                    sum       +=   (val * val);

                    ResampleBinInfo.Sums[channel] = sum;
                    
                    ++ps;
                }

                return (IntPtr)ps;
            }
        }
        
        // The constructor admits only 8 and 16 bits, so constructed instances do not reach this.
        throw new NotSupportedException();
    }
}
