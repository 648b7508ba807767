/*
 * Adds internal extension helpers that wrap a string as plain text contents and test whether a
 * flags value of tag types or effective types includes the group flag matching one single type.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	internal static class InternalExtensions
	{
		public static ITextContents AsPlainTextContents(this string self)
		{
			return new Text.PlainTextContents(self);
		}

		/// <summary>
		/// Each single type maps to its plural flag, and the result is true when that flag's bits
		/// overlap self; a type with no case, including an unknown value, yields false.
		/// </summary>
		public static bool Contains(this TagTypes self, TagType type)
		{
			switch (type)
			{
				case TagType.Code:
					return ((self & TagTypes.Codes) != 0);

				case TagType.PersonGroup:
					return ((self & TagTypes.Persons) != 0);

				case TagType.Location:
					return ((self & TagTypes.Locations) != 0);

				default:
					return false;
			}
		}
		public static bool Contains(this EffectiveTypes self, EffectiveType type)
		{
			switch (type)
			{
				case EffectiveType.Independent:
					return ((self & EffectiveTypes.Independents) != 0);

				case EffectiveType.Category:
					return ((self & EffectiveTypes.Categories) != 0);

				case EffectiveType.CategoryValue:
					return ((self & EffectiveTypes.CategoryValues) != 0);

				case EffectiveType.Variable:
					return ((self & EffectiveTypes.Variables) != 0);

				case EffectiveType.VariableValue:
					return ((self & EffectiveTypes.VariableValues) != 0);

				default:
					return false;
			}
		}
	} // InternalExtensions
} // RENVETIX.ATLASti.Model.BusinessModel
