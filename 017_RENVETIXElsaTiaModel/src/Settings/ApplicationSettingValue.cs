using System;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;


namespace RENVETIX.ElsaTia.Model.Settings
{
	/// <summary>
	/// Entity persisted in the local library (table ApplicationSettings); only the key, type and
	/// serialized bytes are stored, the rest is in-memory state.
	/// </summary>
	[InternalDoNotObfuscate]
	public class ApplicationSettingValue : ISettingValue
	{
		public long			Id { get; set; }
		public string		SettingKey { get; set; }
		public string		SettingType { get; set; }
		public byte[]		SettingValue { get; set; }
		/// <summary>
		/// These unmapped members cache the deserialized value and its state, and hold the
		/// serializer that produces fresh bytes when the values are saved.
		/// </summary>
		[NotMapped]
		private object		_CurrentValue;
		[NotMapped]
		private ValueState	_ValueState;
		[NotMapped]
		internal Func<ISettingValue, byte[]>	Serializer;

		[NotMapped]
		object	ISettingValue.CurrentValue
		{
			get { return _CurrentValue; }
			set { _CurrentValue = value; }
		}

		[NotMapped]
		ValueState	ISettingValue.ValueState
		{
			get { return _ValueState; }
			set { _ValueState = value; }
		}

		[NotMapped]
		Func<ISettingValue, byte[]>	ISettingValue.Serializer
		{
			get { return Serializer; }
			set { Serializer = value; }
		}

		/// <summary>
		/// Parameterless constructor for Entity Framework materialization only.
		/// </summary>
		private ApplicationSettingValue()
		{
			// Called by EF.
		}

		public ApplicationSettingValue(string settingKey, string settingType, byte[] settingValue)
		{
			SettingKey = settingKey;
			SettingType = settingType;
			SettingValue = settingValue;
		}

		public override string ToString()
		{
			return $"Application Setting ({Id}): {SettingKey} ({SettingType}) = {SettingValue}".NlsNeutral();
		}
	}
}
