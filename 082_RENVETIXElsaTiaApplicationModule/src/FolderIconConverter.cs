/*
 * Picks the icon path for a folder entity from bound values: the entity type and whether it has
 * comments. Only a code folder with comments gets the commented folder icon. Every other case,
 * including malformed input, gets the default folder icon.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class FolderIconConverter : IMultiValueConverter
	{
		public static readonly string DefaultIconPath = StringExtensions.NlsNeutral("UI/Entities/CodeFolder");

		public static readonly string CommentedIconPath = StringExtensions.NlsNeutral("UI/Entities/CodeFolder_Commented");

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			return GetImageName(values);
		}

		/// <summary>
		/// Expects values[0] to be an EntityType and values[1] a bool. A null array, fewer than two
		/// values, or a value of the wrong type returns DefaultIconPath before the switch is
		/// reached.
		/// </summary>
		public static string GetImageName(object[] values)
		{
			EntityType type;
			bool hasComments;

			if (values != null && values.Length >= 2)
			{
				var value = values[0];

				if (value is EntityType)
				{
					type = (EntityType)value;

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
			}
			else
			{
				return DefaultIconPath;
			}

			// EntityType.CodeFolder is the only type handled. Any other type falls through to the
			// default icon, even when it has comments.
			switch (type)
			{
				case EntityType.CodeFolder:
					{
						if (!hasComments)
						{
							return DefaultIconPath;
						}
						else
						{
							return CommentedIconPath;
						}
					}
			}

			return DefaultIconPath;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
