/*
 * Wraps one sentiment Value and converts it to and from the protobuf SentimentClassification
 * message by casting the enum between the two types.
 */
using Grpc.Core;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai {
    public struct SentimentClassification
    {
      public Value Value { get; set; }
      public SentimentClassification(
        Value value
      )
      {
        Value = value;
      }
      /// <summary>
      /// The cast keeps the underlying number, so both Value enums must give each member the same
      /// numeric value.
      /// </summary>
      public Cydavio.Api.Schema.Actions.SentimentClassification ToProtobuf()
      {
        return new Cydavio.Api.Schema.Actions.SentimentClassification
        {
          Value = (Cydavio.Api.Schema.Actions.SentimentClassification.Types.Value)Value
        };
      }
      public static SentimentClassification FromProtobuf(Cydavio.Api.Schema.Actions.SentimentClassification sentimentClassification)
      {
        return new SentimentClassification(
          value: (Value)sentimentClassification.Value
        );
      }
    }
}
