/*
 * Picks the icon path for a code-like tag, with a commented variant for each kind of icon. It
 * accepts either a single Tag or a pair of bool flags.
 */
using System;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class TagIconConverter : IMultiValueConverter
	{
		public static readonly string DefaultIconPath = StringExtensions.NlsNeutral("UI/Entities/Code");

		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return GetImageName(values);
		}

		/// <summary>
		/// The number of values decides the input form. An empty array gives the default icon. A
		/// single value is read as a Tag. Two or more values are read as the flags isSmart and
		/// hasComments, and any extra values are ignored.
		/// </summary>
		public static string GetImageName(object[] values)
		{
			if (values.Length == 0)
			{
				return DefaultIconPath;
			}
			else if (values.Length == 1)
			{
				Tag tag = values[0] as Tag;

				if (tag == null)
				{
					return DefaultIconPath;
				}

				// The smart check comes before the effective type, so a smart category with
				// comments gets SmartCode_Commented rather than CodeCategory_Commented.
				if (tag.IsSmart)
				{
					if (!tag.HasComments)
					{
						return StringExtensions.NlsNeutral("UI/Entities/SmartCode");
					}
					else
					{
						return StringExtensions.NlsNeutral("UI/Entities/SmartCode_Commented");
					}
				}
				else if (tag.EffectiveType == EffectiveType.Category)
				{
					if (!tag.HasComments)
					{
						return StringExtensions.NlsNeutral("UI/Entities/CodeCategory");
					}
					else
					{
						return StringExtensions.NlsNeutral("UI/Entities/CodeCategory_Commented");
					}
				}
				else if (tag.EffectiveType == EffectiveType.CategoryValue)
				{
					if (!tag.HasComments)
					{
						return StringExtensions.NlsNeutral("UI/Entities/CodeCategoryValue");
					}
					else
					{
						return StringExtensions.NlsNeutral("UI/Entities/CodeCategoryValue_Commented");
					}
				}
				else if (tag.EffectiveType == EffectiveType.Variable)
				{
					if (!tag.HasComments)
					{
						return StringExtensions.NlsNeutral("UI/Entities/Variable");
					}
					else
					{
						return StringExtensions.NlsNeutral("UI/Entities/Variable_Commented");
					}
				}
				else if (tag.EffectiveType == EffectiveType.VariableValue)
				{
					if (!tag.HasComments)
					{
						return StringExtensions.NlsNeutral("UI/Entities/VariableValue");
					}
					else
					{
						return StringExtensions.NlsNeutral("UI/Entities/VariableValue_Commented");
					}
				}
				else if (!tag.HasComments)
				{
					return DefaultIconPath;
				}
				else
				{
					return StringExtensions.NlsNeutral("UI/Entities/Code_Commented");
				}
			}

			bool isSmart;
			bool hasComments;

			// The flag form cannot tell categories or variables apart, so it only chooses between
			// the smart icons and the plain code icons. A non-bool in either of the first two
			// positions gives the default icon.
			var value = values[0];
			if (value is bool)
			{
				isSmart = (bool)value;

				value = values[1];
				if (value is bool)
				{
					hasComments = (bool)value;
				}
				else
				{
					return DefaultIconPath;
				}
			}
			else
			{
				return DefaultIconPath;
			}

			if (isSmart)
			{
				if (!hasComments)
				{
					return StringExtensions.NlsNeutral("UI/Entities/SmartCode");
				}
				else
				{
					return StringExtensions.NlsNeutral("UI/Entities/SmartCode_Commented");
				}
			}
			else if (!hasComments)
			{
				return DefaultIconPath;
			}
			else
			{
				return StringExtensions.NlsNeutral("UI/Entities/Code_Commented");
			}
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
