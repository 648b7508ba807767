/*
 * Defines an int array setting tagged IntegerArray, supplying per-element reads and writes to
 * ArraySettingDefinition.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class IntegerArraySettingDefinition : ArraySettingDefinition<int>
{
    public IntegerArraySettingDefinition(Guid id) : base(id)
    {
    }

    public IntegerArraySettingDefinition(Guid id, int[] defaultValue) : base(id, defaultValue)
    {
    }

    internal override SettingType SettingType => SettingType.IntegerArray;

    /// <summary>
    /// Each element takes four bytes; BinaryReader and BinaryWriter use little-endian order
    /// regardless of platform.
    /// </summary>
    internal override int ReadValue(BinaryReader reader) => reader.ReadInt32();

    internal override void WriteValue(BinaryWriter writer, int value) => writer.Write(value);
}
