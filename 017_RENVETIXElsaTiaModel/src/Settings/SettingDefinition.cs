/*
 * Describes one setting by Guid and default value, and implements both the application and the
 * project storage contracts over a common ISettingValue record. Stored bytes start with an Int32
 * type tag followed by the subclass's payload. They are decoded lazily the first time a record in
 * the Unserialized state is read. Encoding is deferred by handing SerializeValue to the record
 * when a value is set. A missing, mismatched or truncated record reads as the default value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public abstract class SettingDefinition<TValue> : IApplicationSettingDefinitionInternal<TValue>, IProjectSettingDefinitionInternal<TValue>
	{
		public Guid		Id { get; private set; }
		public TValue	DefaultValue { get; private set; }

		public SettingDefinition(Guid id)
			:	this(id, default(TValue))
		{
		}

		public SettingDefinition(Guid id, TValue defaultValue)
		{
			Id = id;
			DefaultValue = defaultValue;
		}

		/// <summary>
		/// Decodes a record in place. No bytes, a type tag that differs from this definition's
		/// SettingType, or a stream that ends early each leave it NotPresent; other exceptions from
		/// the worker propagate.
		/// </summary>
		private void	DeserializeValue(ISettingValue settingValue)
		{
			byte[]	buffer = settingValue.SettingValue;
			if (buffer == null)
			{
				settingValue.ValueState = ValueState.NotPresent;
				return;
			}

			using (MemoryStream stream = new MemoryStream(buffer))
			using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
			{
				try
				{
					int	streamSettingType = reader.ReadInt32();
					if (streamSettingType != (int)SettingType)
					{
						settingValue.ValueState = ValueState.NotPresent;
						return;
					}

					settingValue.CurrentValue = DeserializeValueWorker(reader);
					settingValue.ValueState = ValueState.Present;
				}
				catch (EndOfStreamException)
				{
					settingValue.ValueState = ValueState.NotPresent;
				}
			}
		}

		private byte[]	SerializeValue(ISettingValue settingValue)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				// leaveOpen keeps the writer's disposal from closing the stream, and the writer's
				// block ends before ToArray so all written data has been flushed.
				using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
				{
					int	settingType = (int)SettingType;
					writer.Write(settingType);

					SerializeValueWorker(writer, (TValue)settingValue.CurrentValue);
				}

				return stream.ToArray();
			}
		}

		internal abstract SettingType	SettingType { get; }

		internal abstract TValue		DeserializeValueWorker(BinaryReader reader);
		internal abstract void			SerializeValueWorker(BinaryWriter writer, TValue value);

		#region IApplicationSetting

		TValue	IApplicationSettingDefinitionInternal<TValue>.GetValue(ApplicationSession session)
		{
			ApplicationSettingValue	settingValue;
			session.SettingValues.TryGetValue(Id, out settingValue);
			return GetValue(settingValue);
		}

		void	IApplicationSettingDefinitionInternal<TValue>.SetValue(ApplicationSession session, TValue value)
		{
			ApplicationSettingValue	settingValue;
			session.SettingValues.TryGetValue(Id, out settingValue);
			if (settingValue == null)
			{
				// A missing or removed entry gets a fresh record keyed by the Id's text with no
				// type or bytes; SetValue then fills its runtime state.
				settingValue = new ApplicationSettingValue(Id.ToString(), null, null);
				session.SettingValues[Id] = settingValue;
			}

			SetValue(settingValue, value);
		}

		void	IApplicationSettingDefinitionInternal<TValue>.RemoveValue(ApplicationSession session)
		{
			// The entry is set to null rather than deleted. GetValue then yields the default and
			// HasValue yields false, and a later SetValue creates a new record.
			session.SettingValues[Id] = null;
		}

		bool	IApplicationSettingDefinitionInternal<TValue>.HasValue(ApplicationSession session)
		{
			ApplicationSettingValue	settingValue;
			session.SettingValues.TryGetValue(Id, out settingValue);
			return HasValue(settingValue);
		}

		#endregion

		#region IProjectSetting

		TValue	IProjectSettingDefinitionInternal<TValue>.GetValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session)
		{
			ProjectSettingValue	settingValue;
			settingValues.TryGetValue(Id, out settingValue);
			return GetValue(settingValue);
		}

		void	IProjectSettingDefinitionInternal<TValue>.SetValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session, TValue value)
		{
			ProjectSettingValue	settingValue;
			settingValues.TryGetValue(Id, out settingValue);
			if (settingValue == null)
			{
				// The same fresh-record rule as the application overload applies to the project
				// dictionary.
				settingValue = new ProjectSettingValue(Id.ToString(), null, null);
				settingValues[Id] = settingValue;
			}

			SetValue(settingValue, value);
		}

		void	IProjectSettingDefinitionInternal<TValue>.RemoveValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session)
		{
			settingValues[Id] = null;
		}

		bool	IProjectSettingDefinitionInternal<TValue>.HasValue(IDictionary<Guid, ProjectSettingValue> settingValues, ProjectSession session)
		{
			ProjectSettingValue	settingValue;
			settingValues.TryGetValue(Id, out settingValue);
			return HasValue(settingValue);
		}

		#endregion

		internal virtual TValue	GetDefaultValue()
		{
			return DefaultValue;
		}

		public virtual TValue	GetValue(ISettingValue settingValue)
		{
			if (settingValue == null)
				return GetDefaultValue();

			// Lazy decode: only the first read of an Unserialized record parses the bytes;
			// afterwards the state is Present or NotPresent.
			if (settingValue.ValueState == ValueState.Unserialized)
				DeserializeValue(settingValue);

			if (settingValue.ValueState == ValueState.Present)
				return (TValue)settingValue.CurrentValue;

			return GetDefaultValue();
		}

		internal virtual bool	HasValue(ISettingValue settingValue)
		{
			if (settingValue == null)
				return false;

			// A record already known to be absent skips decoding.
			if (settingValue.ValueState == ValueState.NotPresent)
				return false;

			if (settingValue.ValueState == ValueState.Unserialized)
				DeserializeValue(settingValue);

			return settingValue.ValueState == ValueState.Present;
		}

		internal virtual void	SetValue(ISettingValue settingValue, TValue value)
		{
			Contract.RequiresNotNull(settingValue, nameof(settingValue));

			// No bytes are produced here: SerializeValue is stored as the record's Serializer, so
			// the encoding is produced later when that delegate is invoked.
			settingValue.CurrentValue = value;
			settingValue.ValueState = ValueState.Present;
			settingValue.Serializer = SerializeValue;
		}
	}
}
