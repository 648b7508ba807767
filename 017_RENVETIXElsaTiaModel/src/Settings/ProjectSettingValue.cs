/*
 * Persisted record of one project setting. The mapped columns hold its key, type text, encoded
 * bytes and owning project link. The NotMapped members carry the decoded value, its decode state
 * and a deferred serializer that SettingDefinition fills in.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Core.Common;


namespace RENVETIX.ElsaTia.Model.Settings
{
	[InternalDoNotObfuscate]
	public class ProjectSettingValue : ISettingValue
	{
		public long			Id { get; set; }
		public string		SettingKey { get; set; }
		public string		SettingType { get; set; }
		public byte[]		SettingValue { get; set; }
		[NotMapped]
		private object		_CurrentValue;
		[NotMapped]
		private ValueState	_ValueState;
		[NotMapped]
		internal Func<ISettingValue, byte[]>	Serializer;

		/// <summary>
		/// Explicit interface members keep this runtime state off the class's public surface.
		/// </summary>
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

		public virtual ProjectInfo	ProjectInfo { get; set; }
		public long?					ProjectInfoId { get; set; }

		private ProjectSettingValue()
		{
			// Called by EF.
		}

		public ProjectSettingValue(string settingKey, string settingType, byte[] settingValue)
		{
			SettingKey = settingKey;
			SettingType = settingType;
			SettingValue = settingValue;
		}

		public override string ToString()
		{
			// SettingValue is a byte array, so interpolation prints its type name rather than its
			// contents.
			return $"Setting ({Id}): {SettingKey} ({SettingType}) = {SettingValue} : Proj {ProjectInfoId}".NlsNeutral();
		}
	}
}
