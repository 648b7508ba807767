using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players
{
    /// <summary>
    /// Represents the state of a player.
    /// </summary>
    public class PlayerStateEventArgs : EventArgs
    {
        /// <summary>
        /// State reported to listeners; the constructor is internal, so only this assembly raises
        /// these arguments.
        /// </summary>
        public PlayerState State { get; }
        
        internal PlayerStateEventArgs(PlayerState state) {
            State = state;
        }
    }
}
