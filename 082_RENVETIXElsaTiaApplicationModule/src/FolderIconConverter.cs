using System;
using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	/// <summary>
	/// Chooses the folder icon from two bindings: the entity type, then whether it has comments.
	/// </summary>
	public class FolderIconConverter : IMultiValueConverter
	{
		public static readonly string DefaultIconPath = StringExtensions.NlsNeutral("UI/Entities/CodeFolder");

		public static readonly string CommentedIconPath = StringExtensions.NlsNeutral("UI/Entities/CodeFolder_Commented");

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			return GetImageName(values);
		}

		public static string GetImageName(object[] values)
		{
			EntityType type;
			bool hasComments;

			// Any missing or mistyped binding value falls back to the default icon instead of
			// throwing.
			if (values != null && values.Length >= 2)
			{
				var val = values[0];

				if (val is EntityType)
				{
					type = (EntityType)val;

					val = values[1];
					if (val is bool)
					{
						hasComments = (bool)val;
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

			switch (type)
			{
				// Only code folders have a commented variant; every other type gets the default
				// icon.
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
