/*
 * Declares an audio player type with no members beyond its Player base.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players
{
    public class AudioPlayer : Player
    {
        public AudioPlayer()
        {
        }
    }
}
