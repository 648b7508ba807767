using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

/// <summary>
/// Encodes an array as its element count followed by the elements, each written by the derived
/// definition; a null array is written as count -1.
/// </summary>
public abstract class ArraySettingDefinition<TElement> : SettingDefinition<TElement[]>
{
    internal abstract TElement ReadValue(BinaryReader reader);
    internal abstract void WriteValue(BinaryWriter writer, TElement value);

    public ArraySettingDefinition(Guid id) : base(id)
    {
    }

    public ArraySettingDefinition(Guid id, TElement[] defaultValue) : base(id, defaultValue)
    {
    }

    internal sealed override TElement[] DeserializeValueWorker(BinaryReader reader)
    {
        int count = reader.ReadInt32();
        if (count < 0)
            return null;

        var result = new TElement[count];
        for (int index = 0; index < count; index++)
        {
            result[index] = ReadValue(reader);
        }
        return result;
    }

    internal sealed override void SerializeValueWorker(BinaryWriter writer, TElement[] value)
    {
        if (value == null)
        {
            writer.Write(-1);
            return;
        }

        writer.Write(value.Length);
        foreach (var element in value)
        {
            WriteValue(writer, element);
        }
    }
}
