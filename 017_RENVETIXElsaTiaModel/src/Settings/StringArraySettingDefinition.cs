/*
 * String-array setting definition tagged StringArray. Its per-value encoding is a Boolean null
 * flag followed, for a non-null value, by a length-prefixed string.
 */
using System;
using System.IO;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public sealed class StringArraySettingDefinition : ArraySettingDefinition<string>
	{
		public StringArraySettingDefinition(Guid id)
			:	base(id)
		{
		}

		public StringArraySettingDefinition(Guid id, string[] defaultValue)
			:	base(id, defaultValue)
		{
		}

		internal override SettingType	SettingType
		{
			get { return SettingType.StringArray; }
		}

		internal override string	ReadValue(BinaryReader reader)
		{
			// A true flag means null, and nothing further is read for this value.
			if (reader.ReadBoolean())
				return null;

			return reader.ReadString();
		}

		internal override void	WriteValue(BinaryWriter writer, string value)
		{
			if (value == null)
			{
				writer.Write(true); // isNull
				return;
			}

			writer.Write(false); // isNull
			writer.Write(value);
		}
	}
}
