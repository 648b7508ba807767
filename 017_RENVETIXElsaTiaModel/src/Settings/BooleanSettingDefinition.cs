using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

/// <summary>
/// Values are written as a single byte (BinaryWriter's bool format).
/// </summary>
public sealed class BooleanSettingDefinition : SimpleValueSettingDefinition<bool>
{
    public BooleanSettingDefinition(Guid id) : base(id)
    {
    }

    public BooleanSettingDefinition(Guid id, bool defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.Boolean;

    internal override bool ReadValue(BinaryReader reader) => reader.ReadBoolean();

    internal override void WriteValue(BinaryWriter writer, bool value) => writer.Write(value);
}
