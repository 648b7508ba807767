/*
 * Divider entry in the column type list, disabled by default.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public class SurveyColumnTypeSeparator : SurveyColumnTypeBaseElement
{
   public SurveyColumnTypeSeparator(bool enabled = false) : base(enabled) { }
}
