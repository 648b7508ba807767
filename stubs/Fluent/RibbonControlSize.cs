// Stand-in for Fluent.RibbonControlSize and Fluent.RibbonControlSizeDefinition (Fluent ribbon library):
// the sizes a ribbon control takes in a large, middle and small group layout.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Fluent
{
	/// <summary>
	/// Size of a control in the ribbon.
	/// </summary>
	public enum RibbonControlSize
	{
		/// <summary>Large icon with the header below it.</summary>
		Large,

		/// <summary>Small icon with the header beside it.</summary>
		Middle,

		/// <summary>Small icon only.</summary>
		Small
	}

	/// <summary>
	/// The sizes a ribbon control takes when its group is large, middle and small. In XAML it is
	/// written as one to three sizes, e.g. "Large" or "Large, Middle, Small"; missing sizes repeat
	/// the last one given.
	/// </summary>
	[TypeConverter(typeof(RibbonControlSizeDefinitionConverter))]
	public struct RibbonControlSizeDefinition
	{
		/// <summary>
		/// Parses a definition such as "Large, Middle, Small" (sizes separated by commas or spaces).
		/// </summary>
		public RibbonControlSizeDefinition(string sizes)
		{
			string[] parts = (sizes ?? string.Empty).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0 || parts.Length > 3)
			{
				throw new FormatException("A size definition holds one to three sizes: " + sizes);
			}
			var parsed = new RibbonControlSize[3];
			for (int i = 0; i < 3; i++)
			{
				parsed[i] = i < parts.Length
					? (RibbonControlSize)Enum.Parse(typeof(RibbonControlSize), parts[i], true)
					: parsed[i - 1];
			}
			Large = parsed[0];
			Middle = parsed[1];
			Small = parsed[2];
		}

		/// <summary>Size when the group is large.</summary>
		public RibbonControlSize Large { get; set; }

		/// <summary>Size when the group is middle.</summary>
		public RibbonControlSize Middle { get; set; }

		/// <summary>Size when the group is small.</summary>
		public RibbonControlSize Small { get; set; }

		/// <summary>
		/// The text form, "Large, Middle, Small".
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}", Large, Middle, Small);
		}
	}

	/// <summary>
	/// Converts the text form of a <see cref="RibbonControlSizeDefinition"/> (used by XAML).
	/// </summary>
	public class RibbonControlSizeDefinitionConverter : TypeConverter
	{
		/// <inheritdoc />
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <inheritdoc />
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		/// <inheritdoc />
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string text)
			{
				return new RibbonControlSizeDefinition(text);
			}
			return base.ConvertFrom(context, culture, value);
		}

		/// <inheritdoc />
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is RibbonControlSizeDefinition definition)
			{
				return definition.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
