/*
 * Holds a summary Style and maps it to and from the protobuf Summary message;
 * SummarizationClientInput calls ToProtobuf to fill the request's SummaryStyle.
 */
using Grpc.Core;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai {
    public struct Summary
    {
      public Style Style { get; set; }
      public Summary(
        Style style
      )
      {
        Style = style;
      }
      /// <summary>
      /// The enum cast copies the numeric value, not the member name.
      /// </summary>
      public Cydavio.Api.Schema.Actions.Summary ToProtobuf()
      {
        return new Cydavio.Api.Schema.Actions.Summary
        {
          Style = (Cydavio.Api.Schema.Actions.Summary.Types.Style)Style
        };
      }
      public static Summary FromProtobuf(Cydavio.Api.Schema.Actions.Summary summary)
      {
        return new Summary(
          style: (Style)summary.Style
        );
      }
    }
}
