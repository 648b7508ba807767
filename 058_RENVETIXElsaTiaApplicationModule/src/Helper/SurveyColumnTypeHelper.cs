/*
 * Maps column type display texts to the indices 0 to 6 and back, using two dictionaries built from
 * the same localized strings in the same order.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;

public class SurveyColumnTypeHelper
{
   private readonly Dictionary<int, string> mappingColumnIndexToComlumnText = new()
   {
      { 0, UiStrings.Global__Undefined.UiString() },
      { 1, UiStrings.Global__Ignored.UiString() },
      { 2, UiStrings.Global__Name.UiString() },
      { 3, UiStrings.Global__Comment.UiString() },
      { 4, UiStrings.Global__Single〳Hyphen〵Answer_Question.UiString() },
      { 5, UiStrings.Global__Multiple〳Hyphen〵Answer_Question.UiString() },
      { 6, UiStrings.Global__Open〳Hyphen〵Ended_Question.UiString() }
   };

   private readonly Dictionary<string, int> mappingColumnTextToColumnIndex = new()
   {
      { UiStrings.Global__Undefined.UiString(), 0 },
      { UiStrings.Global__Ignored.UiString(), 1 },
      { UiStrings.Global__Name.UiString(), 2 },
      { UiStrings.Global__Comment.UiString(), 3 },
      { UiStrings.Global__Single〳Hyphen〵Answer_Question.UiString(), 4 },
      { UiStrings.Global__Multiple〳Hyphen〵Answer_Question.UiString(), 5 },
      { UiStrings.Global__Open〳Hyphen〵Ended_Question.UiString(), 6 }
   };

   /// <summary>
   /// Throws KeyNotFoundException for any text that is not one of the seven strings, for example a
   /// subtitle's text.
   /// </summary>
   public int GetColumnIndex(string text)
   {
      return mappingColumnTextToColumnIndex[text];
   }

   /// <summary>
   /// Casts the type to int, so the SurveyColumnType values are expected to run 0 to 6 in this
   /// order; any other value throws on lookup.
   /// </summary>
   public string GetColumnTypeAsText(BusinessFramework.Text.Surveys.SurveyColumnType type)
   {
      return mappingColumnIndexToComlumnText[(int)type];
   }
}
