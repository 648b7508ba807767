/*
 * Protobuf-generated parsing for the GetSources reply nested in Services.PaperSearchReply, plus
 * the enums that say which member of each reply's oneof is set. MergeFrom on a CodedInputStream
 * hands the stream to ReadRawMessage, which drives the buffer-based InternalMergeFrom. That loop
 * reads tags until input ends, appends SourceInfo entries found under field 1 to sources_, and
 * keeps every other field as unknown data.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions.Replies {

  public sealed partial class Services : pb::IMessage<Services>
      , pb::IBufferMessage
  {
    #region Nested types
    /// <summary>Container for nested types declared in the Services message type.</summary>
    public static partial class Types {
      public sealed partial class PaperSearchReply : pb::IMessage<PaperSearchReply>
          , pb::IBufferMessage {
        #region Nested types
        /// <summary>Container for nested types declared in the PaperSearchReply message type.</summary>
        public static partial class Types {
          /// <summary>
          /// Lists the enabled PaperSearch sources for the organization.
          /// </summary>
          public sealed partial class GetSources : pb::IMessage<GetSources>
              , pb::IBufferMessage {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // ReadRawMessage calls back into InternalMergeFrom through IBufferMessage, so both
              // parsing entry points share one loop.
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // A tag packs (field number << 3) | wire type, and ReadTag returns 0 once input is
              // exhausted, which ends the loop.
              while ((tag = input.ReadTag()) != 0) {
                // Wire type 4 closes a group, so returning here lets an enclosing message that
                // embedded this one as a group carry on parsing.
                if ((tag & 7) == 4) {
                  // Abort on any end group tag.
                  return;
                }
                switch(tag) {
                  default:
                    // Fields this schema does not define are kept, not dropped, so they survive
                    // re-serialization.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
                  case 10: {
                    // Entries are appended, so merging two inputs concatenates their source lists
                    // instead of replacing one with the other.
                    sources_.AddEntriesFrom(ref input, _repeated_sources_codec);
                    break;
                  }
                }
              }
            }

            /// <summary>
            /// The factory gives every parse a fresh, empty instance.
            /// </summary>
            private static readonly pb::MessageParser<GetSources> _parser = new pb::MessageParser<GetSources>(() => new GetSources());
            /// <summary>
            /// Built with the same tag 10 the switch matches, so the two must change together.
            /// </summary>
            private static readonly pb::FieldCodec<global::Cydavio.Api.Schema.Client.PaperSearch.SourceInfo> _repeated_sources_codec
                = pb::FieldCodec.ForMessage(10, global::Cydavio.Api.Schema.Client.PaperSearch.SourceInfo.Parser);
          }

        }
        #endregion

        /// <summary>
        /// Describes the type of the message in the oneof
        /// </summary>
        public enum ReplyOneofCase {
          /// <summary>
          /// None means no member is set; the other values are the oneof members' proto field
          /// numbers.
          /// </summary>
          None = 0,
          HealthCheck = 1,
          Search = 2,
          GetSources = 3,
        }

      }

    }
    #endregion

    /// <summary>
    /// Describes the type of the message in the oneof
    /// </summary>
    public enum ServiceOneofCase {
      /// <summary>
      /// Values are the Services oneof field numbers, so PaperSearchReply is field 8.
      /// </summary>
      None = 0,
      MonitorReply = 1,
      TokenReply = 2,
      StatisticsReply = 3,
      RateLimiterReply = 4,
      AiReply = 5,
      ConfigurationReply = 6,
      CloudDriveReply = 7,
      PaperSearchReply = 8,
    }
  }
}

#endregion Designer generated code
