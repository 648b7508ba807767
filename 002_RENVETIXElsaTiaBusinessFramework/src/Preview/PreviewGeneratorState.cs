/*
 * Preview generator lifecycle, with two distinct endings: completed and aborted.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview;

public enum PreviewGeneratorState
{
    Initialized,
    Running,
    Paused,
    Stopped,
    EndedCompleted,
    EndedAborted
}
