/*
 * Audio codecs to choose from; MP3 is zero and therefore the default.
 */
namespace RENVETIX.ElsaTia.Common.Multimedia
{
    public enum AudioCodec
    {
        MP3,
            
        AAC
    }
}
