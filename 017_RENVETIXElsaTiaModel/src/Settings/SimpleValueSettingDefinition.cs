/*
 * Narrows the serialization hooks of SettingDefinition to a single-value ReadValue and WriteValue
 * pair; the worker overrides are sealed, so subclasses supply only those two.
 */
using System;
using System.IO;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public abstract class SimpleValueSettingDefinition<TValue> : SettingDefinition<TValue>
	{
		public SimpleValueSettingDefinition(Guid id)
			:	base(id)
		{
		}

		public SimpleValueSettingDefinition(Guid id, TValue defaultValue)
			:	base(id, defaultValue)
		{
		}

		internal sealed override TValue	DeserializeValueWorker(BinaryReader reader)
		{
			return ReadValue(reader);
		}

		internal sealed override void	SerializeValueWorker(BinaryWriter writer, TValue value)
		{
			WriteValue(writer, value);
		}

		/// <summary>
		/// Called after SettingDefinition has read or written the type tag.
		/// </summary>
		internal abstract TValue	ReadValue(BinaryReader reader);
		internal abstract void		WriteValue(BinaryWriter writer, TValue value);
	}
}
