/*
 * Records which playback rates a Media Foundation session supports, as a value that can be
 * compared. FromMediaSession gets a rate support service from the session and asks for the slowest
 * and fastest rate in each direction, once with thinning off and once with it on. Each off/on pair
 * becomes a nested PlaybackRate, and the four pairs fill the outer struct. The outer struct's
 * equality, hashing and text form are built member by member from those of PlaybackRate.
 */
using MediaFoundation;
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players
{
    /// <summary>
    /// Describes the rate support for a specific media session.
    /// </summary>
    public struct PlaybackRateSupport : IEquatable<PlaybackRateSupport>
    {
        /// <summary>
        /// One rate extreme held as a pair: Normal is the result queried with thinning off and
        /// Thinned the result with it on, and either may be null.
        /// </summary>
        public struct PlaybackRate : IEquatable<PlaybackRate>
        {
            public float? Normal { get; }
            public float? Thinned { get; }

            internal PlaybackRate(float? normal, float? thinned)
            {
                Normal = normal;
                Thinned = thinned;
            }

            public override int GetHashCode()
            {
                return Normal.GetHashCode() ^ Thinned.GetHashCode();
            }

            public bool Equals(PlaybackRate other)
            {
                // Lifted nullable comparison: two nulls are equal, while a null and any number are
                // not.
                return Normal == other.Normal && Thinned == other.Thinned;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is PlaybackRate))
                {
                    return false;
                }

                return Equals((PlaybackRate)obj);
            }

            public static bool operator ==(PlaybackRate left, PlaybackRate right)
            {
                return left.Equals(right);
            }

            public static bool operator !=(PlaybackRate left, PlaybackRate right)
            {
                return !left.Equals(right);
            }

            public override string ToString()
            {
                // A missing value prints as N/A, so Normal 2 with Thinned null gives "2 (N/A)".
                return string.Format("{0} ({1})".NlsNeutral(), Normal.HasValue ? Normal.Value.ToString() : "N/A".NlsNeutral(), Thinned.HasValue ? Thinned.Value.ToString() : "N/A".NlsNeutral());
            }
        }

        /// <summary>
        /// These are public fields, and in a default instance every pair holds two nulls;
        /// FromMediaSession sets all four.
        /// </summary>
        public PlaybackRate SlowestForward;
        public PlaybackRate FastestForward;
        public PlaybackRate SlowestReverse;
        public PlaybackRate FastestReverse;

        public override int GetHashCode()
        {
            return SlowestForward.GetHashCode() ^ FastestForward.GetHashCode() ^ SlowestReverse.GetHashCode() ^ FastestReverse.GetHashCode();
        }

        public bool Equals(PlaybackRateSupport other)
        {
            return SlowestForward == other.SlowestForward && FastestForward == other.FastestForward && SlowestReverse == other.SlowestReverse && FastestReverse == other.FastestReverse;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is PlaybackRateSupport))
            {
                return false;
            }

            return Equals((PlaybackRateSupport)obj);
        }

        public static bool operator ==(PlaybackRateSupport left, PlaybackRateSupport right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(PlaybackRateSupport left, PlaybackRateSupport right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            // Lays the extremes out like a number line, with fastest reverse at the far left and
            // fastest forward at the far right.
            return string.Format("{0} <- {1} :: {2} -> {3}".NlsNeutral(), FastestReverse, SlowestReverse, SlowestForward, FastestForward);
        }

        internal static PlaybackRateSupport FromMediaSession(MediaSession session)
        {
            Contract.RequiresNotNull(session, "session");

            // The service is disposed when this block ends, so all eight queries and the building
            // of the result happen inside it.
            using (var rateSupportService = RateSupport.FromMediaSession(session))
            {
                // Each pair queries the same extreme twice, with thin: false feeding Normal and
                // thin: true feeding Thinned, matching the constructor's argument order.
                var slowestForward = new PlaybackRate(
                    rateSupportService.GetSlowestRate(MFRateDirection.Forward, thin: false),
                    rateSupportService.GetSlowestRate(MFRateDirection.Forward, thin: true));

                var fastestForward = new PlaybackRate(
                    rateSupportService.GetFastestRate(MFRateDirection.Forward, thin: false),
                    rateSupportService.GetFastestRate(MFRateDirection.Forward, thin: true));

                var slowestReverse = new PlaybackRate(
                    rateSupportService.GetSlowestRate(MFRateDirection.Reverse, thin: false),
                    rateSupportService.GetSlowestRate(MFRateDirection.Reverse, thin: true));

                var fastestReverse = new PlaybackRate(
                    rateSupportService.GetFastestRate(MFRateDirection.Reverse, thin: false),
                    rateSupportService.GetFastestRate(MFRateDirection.Reverse, thin: true));

                return new PlaybackRateSupport
                {
                    SlowestForward = slowestForward,
                    FastestForward = fastestForward,
                    SlowestReverse = slowestReverse,
                    FastestReverse = fastestReverse
                };
            }
        }
    }
}
