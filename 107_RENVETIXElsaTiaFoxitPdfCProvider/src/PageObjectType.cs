/*
 * Names the page-object kind codes that FPDFPageObj_GetType returns.
 */
namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
    internal enum PageObjectType
    {
        None = 0,
        Text = 1,
        Path = 2,
        Image = 3,
        Shading = 4,
        Form = 5,
    }
}
