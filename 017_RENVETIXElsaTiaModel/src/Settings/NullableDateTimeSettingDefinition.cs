/*
 * Defines a nullable DateTime setting tagged NullableDateTime; NullableSettingDefinition adds the
 * null marker and these overrides handle only the non-null ticks.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class NullableDateTimeSettingDefinition : NullableSettingDefinition<DateTime>
{
    public NullableDateTimeSettingDefinition(Guid id) : base(id)
    {
    }

    public NullableDateTimeSettingDefinition(Guid id, DateTime? defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.NullableDateTime;

    /// <summary>
    /// Kind is not persisted, so values return as Unspecified.
    /// </summary>
    internal override DateTime ReadValue(BinaryReader reader) => new DateTime(reader.ReadInt64());

    internal override void WriteValue(BinaryWriter writer, DateTime value) => writer.Write(value.Ticks);
}
