using System;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Coordination
{
    /// <summary>
    /// Players implementing this raise StartedPlaying and accept StopPlaying, so a listener can
    /// keep at most one source playing at a time.
    /// </summary>
    public interface ICoordinatedMultimediaContent
    {
        /// <summary>
        ///     Force player to stop playing.
        /// </summary>
        /// <remarks>
        ///     This must be called when multimedia players other than this one are starting
        ///     (for ex. when another video player starts to play).
        /// </remarks>
        void StopPlaying();

        /// <summary>
        ///     (To be implemented by concrete media player)
        ///     Event raised when player starts playing/switches to playing state.
        /// </summary>
        /// <remarks>
        ///     Classes that wish to coordinate their multimedia operations with other media players,
        ///     must hook a listener to this event and call StopPlaying on each other player.  This assures
        ///     there is never more than one multimedia source playing at a time.
        /// </remarks>
        event EventHandler StartedPlaying;
    }
}
