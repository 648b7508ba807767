/*
 * Defines a DateTime array setting tagged DateTimeArray, supplying single-element reads and writes
 * to ArraySettingDefinition.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class DateTimeArraySettingDefinition : ArraySettingDefinition<DateTime>
{
    public DateTimeArraySettingDefinition(Guid id) : base(id)
    {
    }

    public DateTimeArraySettingDefinition(Guid id, DateTime[] defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.DateTimeArray;

    /// <summary>
    /// Only Ticks is stored, so Kind is dropped: a Utc value comes back as Unspecified.
    /// </summary>
    internal override DateTime ReadValue(BinaryReader reader) => new DateTime(reader.ReadInt64());

    internal override void WriteValue(BinaryWriter writer, DateTime value) => writer.Write(value.Ticks);
}
