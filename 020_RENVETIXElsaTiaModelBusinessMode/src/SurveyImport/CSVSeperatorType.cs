/*
 * Selects the CSV field separator; Coma, the zero value, is the default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.SurveyImport
{
    public enum CSVSeperatorType
    {
        Coma,
        Semicolon,
        Tab,
    }
}
