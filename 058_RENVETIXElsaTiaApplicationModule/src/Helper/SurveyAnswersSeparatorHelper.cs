/*
 * Converts between the multiple-answers separator setting and its text in the dialog: Semicolon
 * gives ";" and every other value gives ","; going back, only ";" gives Semicolon and any other
 * text gives Comma.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public static class SurveyAnswersSeparatorHelper
{
   public static string GetSurveyAnswerSeparatorAsText(SurveyColumnMultipleAnswersSeparator type)
   {
      var separatorText = ",".NlsNeutral();

      if (type == SurveyColumnMultipleAnswersSeparator.Semicolon)
      {
         separatorText = ";".NlsNeutral();
      }

      return separatorText;
   }

   public static SurveyColumnMultipleAnswersSeparator GetTextAsSurveyAnswerSeparator(string text)
   {
      var separatorEnum = SurveyColumnMultipleAnswersSeparator.Comma;

      if (text.Equals(";".NlsNeutral()))
      {
         separatorEnum = SurveyColumnMultipleAnswersSeparator.Semicolon;
      }

      return separatorEnum;
   }
}
