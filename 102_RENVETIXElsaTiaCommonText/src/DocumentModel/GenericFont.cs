/*
 * Generic font families; UserInterface is 0 and so the default.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum GenericFont
    {
        UserInterface = 0,
        Serif = 1,
        SansSerif = 2,
        Monospace = 3,
        BiDirectional = 4
    }
}
