// Stand-in for the Foxit PDF SDK's page rotation (foxit.common.Rotation), written from part 108's
// callers.
namespace foxit.common
{
    /// <summary>
    /// Clockwise rotation in quarter turns.
    /// </summary>
    public enum Rotation
    {
        e_Rotation0 = 0,
        e_Rotation90 = 1,
        e_Rotation180 = 2,
        e_Rotation270 = 3
    }
}
