/*
 * Pairs a measure with an unsigned 64-bit amount and converts it to and from the protobuf Unit
 * message, casting the measure enum by its numeric value.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter;

public struct Unit
{
    public Measure Measure { get; set; }
    public ulong Value { get; set; }

    public Unit(Measure measure, ulong value)
    {
        Measure = measure;
        Value = value;
    }

    public Actions.Unit ToProtobuf()
    {
        return new()
        {
            Measure = (Actions.Unit.Types.Measure)Measure,
            Value = Value
        };
    }

    public static Unit FromProtobuf(Actions.Unit unit)
    {
        return new((Measure)unit.Measure, unit.Value);
    }
}
