/*
 * Base for a calculation on a single code. It passes the code's own tag or tag group to
 * CoefficientCalculation as a one-element array, an empty array for the other kind, and the code's
 * UI name as its label.
 */
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
   internal abstract class CodeCalculation : CoefficientCalculation
   {
      public readonly Code Code;

      public CodeCalculation(Code code, Continuum continuum, User[] users)
         : base(code, continuum, users, GetCodes(code), GetGroups(code), code.Definition.CodeName.UiString())
      {
         Code = code;
      }

      private static Tag[] GetCodes(Code code)
      {
         // A group definition yields no tags here, and GetGroups does the reverse.
         if (code.Definition is not CodeTagDefinition codeDefinition)
            return new Tag[] { };

         return new Tag[] { codeDefinition.WrappedTag };
      }

      private static TagGroup[] GetGroups(Code code)
      {
         if (code.Definition is not CodeTagGroupDefinition groupDefinition)
            return new TagGroup[] { };

         return new TagGroup[] { groupDefinition.WrappedGroup };
      }
   }
}
