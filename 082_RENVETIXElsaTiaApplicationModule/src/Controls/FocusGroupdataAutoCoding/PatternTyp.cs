/*
 * Pattern kinds, standard or regular expression, numbered from one.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    public enum PatternTyp
    {
        STANDARD = 1,
        REGEX = 2
    }
}
