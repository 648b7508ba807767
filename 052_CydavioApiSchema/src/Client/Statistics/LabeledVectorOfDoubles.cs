/*
 * Carries a named sequence of doubles and converts it to and from its protobuf message.
 */
using _LabeledVectorOfDoubles = Cydavio.Api.Schema.Actions.LabeledVectorOfDoubles;

namespace Cydavio.Api.Schema.Client.Statistics;

public struct LabeledVectorOfDoubles
{
    public string Name { get; set; }
    public IEnumerable<double> Data { get; set; }

    public LabeledVectorOfDoubles(string name, IEnumerable<double> data)
    {
        Name = name;
        Data = data;
    }

    public _LabeledVectorOfDoubles ToProtobuf()
    {
        // A null Name or Data becomes an empty value, and the collection initializer enumerates
        // Data into the message.
        return new _LabeledVectorOfDoubles
        {
            Name = Name ?? string.Empty,
            Data = { Data ?? [] }
        };
    }

    public static LabeledVectorOfDoubles FromProtobuf(_LabeledVectorOfDoubles labeledVectorOfDoubles)
    {
        // Select is lazy, so Data reads the message's field again on each enumeration.
        return new LabeledVectorOfDoubles(labeledVectorOfDoubles.Name, labeledVectorOfDoubles.Data.Select(item => item));
    }
}
