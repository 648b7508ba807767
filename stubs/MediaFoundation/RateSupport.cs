// Part of the Media Foundation stand-in: the rate support service of a media session
// (MediaFoundation.RateSupport, MFRateDirection), only what part 043 calls. The stand-in's session
// has no renderers and plays nothing, so it supports no playback rate: every query answers "not
// supported" (null), as the wrapper does for a rate that Media Foundation refuses.
using System;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>MFRATE_DIRECTION: the direction of playback.</summary>
    public enum MFRateDirection
    {
        Forward = 0,
        Reverse = 1,
    }

    /// <summary>IMFRateSupport.</summary>
    public interface IMFRateSupport
    {
        int GetSlowestRate(MFRateDirection direction, bool thin, out float rate);
        int GetFastestRate(MFRateDirection direction, bool thin, out float rate);
    }

    /// <summary>
    /// The stand-in's rate support: a session that plays nothing supports no rate.
    /// </summary>
    internal sealed class RateSupportObject : IMFRateSupport
    {
        public int GetSlowestRate(MFRateDirection direction, bool thin, out float rate)
        {
            rate = 0;
            return direction == MFRateDirection.Reverse ? MFError.MF_E_REVERSE_UNSUPPORTED : MFError.MF_E_UNSUPPORTED_RATE;
        }

        public int GetFastestRate(MFRateDirection direction, bool thin, out float rate)
        {
            rate = 0;
            return direction == MFRateDirection.Reverse ? MFError.MF_E_REVERSE_UNSUPPORTED : MFError.MF_E_UNSUPPORTED_RATE;
        }
    }

    /// <summary>
    /// Wrapper of a media session's rate support service (IMFRateSupport).
    /// </summary>
    public sealed class RateSupport : COM<IMFRateSupport>
    {
        private RateSupport(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static RateSupport FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            RateSupport result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>The rate support service of the session (MF_RATE_CONTROL_SERVICE).</summary>
        public static RateSupport FromMediaSession(MediaSession session)
        {
            if (session == null)
                throw new ArgumentNullException(nameof(session));
            nint unknown = Native.Add(new RateSupportObject());
            return FromUnknown(ref unknown);
        }

        /// <summary>The slowest rate in the direction, or null when the session supports none.</summary>
        public float? GetSlowestRate(MFRateDirection direction, bool thin)
            => Interface.GetSlowestRate(direction, thin, out float rate) < 0 ? null : rate;

        /// <summary>The fastest rate in the direction, or null when the session supports none.</summary>
        public float? GetFastestRate(MFRateDirection direction, bool thin)
            => Interface.GetFastestRate(direction, thin, out float rate) < 0 ? null : rate;
    }
}
