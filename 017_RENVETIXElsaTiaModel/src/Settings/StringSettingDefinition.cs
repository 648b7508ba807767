/*
 * String setting definition tagged String; its payload is a Boolean null flag followed, when the
 * value is not null, by a length-prefixed UTF-8 string.
 */
using System;
using System.IO;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public sealed class StringSettingDefinition : SimpleValueSettingDefinition<string>
	{
		public StringSettingDefinition(Guid id)
			:	base(id)
		{
		}

		public StringSettingDefinition(Guid id, string defaultValue)
			:	base(id, defaultValue)
		{
		}

		internal override SettingType	SettingType
		{
			get { return SettingType.String; }
		}

		internal override string	ReadValue(BinaryReader reader)
		{
			if (reader.ReadBoolean())
				return null;

			return reader.ReadString();
		}

		internal override void	WriteValue(BinaryWriter writer, string value)
		{
			if (value == null)
			{
				// Example: null encodes as the single byte 1, while "ab" encodes as byte 0, length
				// byte 2, then the two characters.
				writer.Write(true); // isNull
				return;
			}

			writer.Write(false); // isNull
			writer.Write(value);
		}
	}
}
