/*
 * Pattern choices numbered from one; zero is not a named member.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    public enum Pattern
    {
        PATTERN_1 = 1,
        PATTERN_2 = 2,
        CUSTOMPATTERN = 3
    }
}
