/*
 * Carries a named sequence of strings and converts it to and from its protobuf message.
 */
using _LabeledVectorOfStrings = Cydavio.Api.Schema.Actions.LabeledVectorOfStrings;

namespace Cydavio.Api.Schema.Client.Statistics;

public struct LabeledVectorOfStrings
{
    public string Name { get; set; }
    public IEnumerable<string> Data { get; set; }

    public LabeledVectorOfStrings(string name, IEnumerable<string> data)
    {
        Name = name;
        Data = data;
    }

    public _LabeledVectorOfStrings ToProtobuf()
    {
        // A null Name or Data is replaced with an empty value before the items of Data are added
        // to the message.
        return new _LabeledVectorOfStrings
        {
            Name = Name ?? string.Empty,
            Data = { Data ?? [] }
        };
    }

    public static LabeledVectorOfStrings FromProtobuf(_LabeledVectorOfStrings labeledVectorOfStrings)
    {
        // Data wraps the message's field through a lazy Select rather than holding a separate
        // list.
        return new LabeledVectorOfStrings(labeledVectorOfStrings.Name, labeledVectorOfStrings.Data.Select(item => item));
    }
}
