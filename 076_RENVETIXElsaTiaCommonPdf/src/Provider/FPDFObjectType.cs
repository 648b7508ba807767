/*
 * Mirrors Pdfium's page object type constants, with zero meaning unknown.
 */
namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

public enum FPDFObjectType
{
    FPDF_PAGEOBJ_UNKNOWN = 0,
    FPDF_PAGEOBJ_TEXT = 1,
    FPDF_PAGEOBJ_PATH = 2,
    FPDF_PAGEOBJ_IMAGE = 3,
    FPDF_PAGEOBJ_SHADING = 4,
    FPDF_PAGEOBJ_FORM = 5
}
