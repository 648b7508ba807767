/*
 * Setting definition for SimpleValueDictionary values that never hands out a null: the default and
 * any null assignment become a new empty dictionary, and the payload uses the dictionary's own
 * binary form.
 */
using System;
using System.IO;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public class SimpleValueDictionarySettingDefinition : SettingDefinition<SimpleValueDictionary>
	{
		public SimpleValueDictionarySettingDefinition(Guid id)
			:	base(id)
		{
		}

		/// <summary>
		/// A fresh instance per call keeps callers that mutate a default from sharing it.
		/// </summary>
		internal override SimpleValueDictionary	GetDefaultValue()
		{
			// Always return a valid dictionary.

			return new SimpleValueDictionary();
		}

		internal override void SetValue(ISettingValue settingValue, SimpleValueDictionary value)
		{
			base.SetValue(settingValue, value ?? new SimpleValueDictionary());
		}

		internal override SettingType	SettingType
		{
			get { return SettingType.ValueDictionary; }
		}

		internal override SimpleValueDictionary	DeserializeValueWorker(BinaryReader reader)
		{
			return SimpleValueDictionary.DeserializeValue(reader);
		}

		internal override void					SerializeValueWorker(BinaryWriter writer, SimpleValueDictionary value)
		{
			SimpleValueDictionary.SerializeValue(writer, value);
		}
	}
}
