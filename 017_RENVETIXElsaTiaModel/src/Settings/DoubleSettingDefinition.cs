using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

/// <summary>
/// Values are written as 8-byte IEEE doubles.
/// </summary>
public sealed class DoubleSettingDefinition : SimpleValueSettingDefinition<double>
{
    public DoubleSettingDefinition(Guid id) : base(id)
    {
    }

    public DoubleSettingDefinition(Guid id, double defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.Double;

    internal override double ReadValue(BinaryReader reader) => reader.ReadDouble();

    internal override void WriteValue(BinaryWriter writer, double value) => writer.Write(value);
}
