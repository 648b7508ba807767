/*
 * Defines a single int setting tagged Integer.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class IntegerSettingDefinition : SimpleValueSettingDefinition<int>
{
    public IntegerSettingDefinition(Guid id) : base(id)
    {
    }

    public IntegerSettingDefinition(Guid id, int defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.Integer;

    /// <summary>
    /// Reads the four little-endian bytes WriteValue produces; the two must stay in step or later
    /// values shift.
    /// </summary>
    internal override int ReadValue(BinaryReader reader) => reader.ReadInt32();

    internal override void WriteValue(BinaryWriter writer, int value) => writer.Write(value);
}
