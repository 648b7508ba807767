/*
 * Names four document formats by fixed numbers: Word 0, Pdf 1, Html 2 and Excel 3.
 */
namespace RENVETIX.ElsaTia.ElraVan
{
    public enum AsposeFileFormat
    {
        Word = 0,
        Pdf = 1,
        Html = 2,
        Excel = 3,
    }
}
