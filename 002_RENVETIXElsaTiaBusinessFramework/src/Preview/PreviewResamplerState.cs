/*
 * Preview resampler lifecycle, which has a single Ended state.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview;

public enum PreviewResamplerState
{
    Initialized,
    Running,
    Paused,
    Stopped,
    Ended
}
