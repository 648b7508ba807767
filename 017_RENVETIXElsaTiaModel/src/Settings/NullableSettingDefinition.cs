/*
 * Base for settings holding a nullable struct: serialization prefixes each value with a Boolean
 * presence flag, and subclasses only read and write the non-null payload.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.Settings;

public abstract class NullableSettingDefinition<TValue> : SettingDefinition<TValue?>
    where TValue : struct
{
    internal abstract TValue ReadValue(BinaryReader reader);
    internal abstract void WriteValue(BinaryWriter writer, TValue value);

    public NullableSettingDefinition(Guid id) : base(id)
    {
    }

    public NullableSettingDefinition(Guid id, TValue? defaultValue) : base(id, defaultValue)
    {
    }

    /// <summary>
    /// False yields null without reading more, so a null occupies one byte.
    /// </summary>
    internal sealed override TValue? DeserializeValueWorker(BinaryReader reader) =>
        reader.ReadBoolean() ? ReadValue(reader) : (TValue?)null;

    internal sealed override void SerializeValueWorker(BinaryWriter writer, TValue? value)
    {
        if (value is TValue nonNullValue)
        {
            writer.Write(true);
            WriteValue(writer, nonNullValue);
        }
        else
            writer.Write(false);
    }
}
