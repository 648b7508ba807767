/*
 * Holds one embedding as a sequence of floats and converts it to and from the protobuf vector. A
 * null sequence is sent as an empty one.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai;

public struct EmbeddingVector
{
    public IEnumerable<float> Values { get; set; }

    public EmbeddingVector(IEnumerable<float> values)
    {
        Values = values;
    }
    
    public Cydavio.Api.Schema.Actions.EmbeddingVector ToProtobuf()
    {
        return new Cydavio.Api.Schema.Actions.EmbeddingVector
        {
            Values =
            {
                Values ?? Enumerable.Empty<float>()
            }
        };
    }
    
    /// <summary>
    /// The identity Select returns a lazy view over the protobuf values rather than the field
    /// object itself.
    /// </summary>
    public static EmbeddingVector FromProtobuf(Cydavio.Api.Schema.Actions.EmbeddingVector embeddingVector)
    {
        return new EmbeddingVector(
            embeddingVector.Values.Select(item => item)
        );
    }
}
