/*
 * Defines a single DateTime setting tagged DateTime, stored as its 64-bit tick count.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class DateTimeSettingDefinition : SimpleValueSettingDefinition<DateTime>
{
    public DateTimeSettingDefinition(Guid id) : base(id)
    {
    }

    public DateTimeSettingDefinition(Guid id, DateTime defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.DateTime;

    /// <summary>
    /// Kind is not written, so any Local or Utc marking reads back as Unspecified.
    /// </summary>
    internal override DateTime ReadValue(BinaryReader reader) => new DateTime(reader.ReadInt64());

    internal override void WriteValue(BinaryWriter writer, DateTime value) => writer.Write(value.Ticks);
}
