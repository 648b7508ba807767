/*
 * Binding converter that shows an entity's name, prefixing tags that carry a query with an
 * asterisk. It is one-way; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	[ValueConversion(typeof(Entity), typeof(string))]
	public class SmartNamePrefixConverter : IValueConverter
	{
		#region IValueConverter methods

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A value that is not an Entity fails this cast, and a null value fails on the next
			// line.
			var entity = (Entity)value;
			var name = entity.Name;

			var result = name;
			if (entity.EntityType == EntityType.Tag)
			{
				// A tag named "Urgent" with a query becomes "* Urgent". A tag without one keeps
				// its plain name.
				result = (entity as Tag).HasQuery() ? "* {0}".NlsNeutral().UiString(name) : name;
			}

			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
