/*
 * Defines protobuf reply messages that convert between objects and protobuf binary wire format: AI
 * reply parts, among them a list of embedding vectors with the model name and token count, and a
 * configuration reply holding one of four alternatives. Each message class keeps a static parser,
 * field accessors, value equality, size calculation and paired write and read routines. The public
 * WriteTo and MergeFrom(CodedInputStream) calls pass into the buffer-based InternalWriteTo and
 * InternalMergeFrom, which read or write each field by its wire tag. The configuration reply
 * stores its active alternative in one shared object field plus a case marker, so setting one
 * alternative clears the others. Fields the parser does not recognise are kept in an unknown-field
 * set and written back out.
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
    public sealed partial class AiReply : pb::IMessage<AiReply>
        , pb::IBufferMessage
        {
      #region Nested types
      /// <summary>Container for nested types declared in the AiReply message type.</summary>
      public static partial class Types {
        public sealed partial class AnalyzeSentiment : pb::IMessage<AnalyzeSentiment>
            , pb::IBufferMessage
            {
          /// <summary>
          /// Shared parser that builds a fresh empty message and then fills it from input, so
          /// parsed messages never share state with each other.
          /// </summary>
          private static readonly pb::MessageParser<AnalyzeSentiment> _parser = new pb::MessageParser<AnalyzeSentiment>(() => new AnalyzeSentiment());

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            // Holds each wire tag read from the input. The low three bits are the wire type and
            // the rest is the field number.
            uint tag;
            // ReadTag yields 0 once the input or the current length limit is used up, which ends
            // the loop normally.
            while ((tag = input.ReadTag()) != 0) {
            // Wire type 4 marks the end of a group. Returning here hands control back to the
            // reader of the enclosing group instead of reading past it.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
                // Any tag not matched below, including known field numbers sent with an unexpected
                // wire type, is kept as an unknown field rather than discarded.
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                  break;
                // Tag 10 is field 1 with wire type 2, length-delimited ((1 << 3) | 2 = 10).
                case 10: {
                  // Appends the decoded entries to any already in the list, so a field that
                  // appears several times in the input accumulates rather than replaces.
                  classifications_.AddEntriesFrom(ref input, _repeated_classifications_codec);
                  break;
                }
              }
            }
          }

          #region ReadonlyFields
          /// <summary>
          /// Codec for the repeated classification messages. Its tag of 10 must equal the case
          /// label in InternalMergeFrom, or entries would fall through to the unknown fields.
          /// </summary>
          private static readonly pb::FieldCodec<SentimentClassification> _repeated_classifications_codec
              = pb::FieldCodec.ForMessage(10, SentimentClassification.Parser);
          #endregion
        }

        /// <summary>
        /// Reply message carrying a list of embedding vectors, the name of the model used and a
        /// token count. Unlike its siblings it is declared without partial, so all of its members
        /// must live in this class body.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
        public sealed class Embedding : pb::IMessage<Embedding>
            , pb::IBufferMessage
            {
          /// <summary>
          /// Holds fields read from input that this message does not declare. It stays null until
          /// one is seen, which the hash, size and write code checks for.
          /// </summary>
          private pb::UnknownFieldSet _unknownFields;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pb::MessageParser<Embedding> Parser { get { return _parser; } }

          /// <summary>
          /// Resolves this message's schema descriptor by position: the sixth nested type of the AI
          /// reply descriptor. If nested types in the schema are reordered, the index must change
          /// with them.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pbr::MessageDescriptor Descriptor {
            get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.AiReply.Descriptor.NestedTypes[5]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          /// <summary>
          /// Creates an empty message in which the list is empty, the model name is "" and the
          /// token count is 0.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public Embedding() {
          }

          /// <summary>
          /// Copy constructor used by Clone.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public Embedding(Embedding other) : this() {
            // Gives the copy its own list, so adding to or removing from the copy's list leaves
            // the source's list unchanged.
            embeddings_ = other.embeddings_.Clone();
            modelUsed_ = other.modelUsed_;
            tokensUsed_ = other.tokensUsed_;
            // Copies unknown fields too, so a clone serializes to the same bytes as its source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public Embedding Clone() {
            return new Embedding(this);
          }

          /// <summary>Field number for the "embeddings" field.</summary>
          public const int EmbeddingsFieldNumber = 1;
          /// <summary>
          /// Read-only list property. Callers change the contents in place, and the list itself is
          /// never swapped out.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public pbc::RepeatedField<EmbeddingVector> Embeddings {
            get { return embeddings_; }
          }

          /// <summary>Field number for the "model_used" field.</summary>
          public const int ModelUsedFieldNumber = 2;
          /// <summary>
          /// Starts as "" rather than null, so Length checks elsewhere never need a null test.
          /// </summary>
          private string modelUsed_ = "";
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public string ModelUsed {
            get { return modelUsed_; }
            set {
              // Null is rejected, which keeps the empty-string default as the only representation
              // of an unset name.
              modelUsed_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
          }

          /// <summary>Field number for the "tokens_used" field.</summary>
          public const int TokensUsedFieldNumber = 3;
          /// <summary>
          /// A count of 0 counts as unset: it is neither written nor hashed, so a reader cannot
          /// tell an explicit 0 from a missing field.
          /// </summary>
          private uint tokensUsed_ ;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public uint TokensUsed {
            get { return tokensUsed_; }
            set {
              tokensUsed_ = value;
            }
          }

          /// <summary>
          /// Delegates to the typed Equals. A null or a different type turns into null through the
          /// as-cast and compares unequal.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override bool Equals(object other) {
            return Equals(other as Embedding);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public bool Equals(Embedding other) {
            // A null argument is never equal, not even when the fields are all defaults.
            if (ReferenceEquals(other, null)) {
              return false;
            }
            // Same instance: skip the field-by-field comparison.
            if (ReferenceEquals(other, this)) {
              return true;
            }
            // Compares the lists element by element in order, so the same vectors in a different
            // order are unequal.
            if(!embeddings_.Equals(other.embeddings_)) return false;
            if (ModelUsed != other.ModelUsed) return false;
            if (TokensUsed != other.TokensUsed) return false;
            // Unknown fields take part in equality, so two messages that differ only in
            // unrecognised input are unequal.
            return Equals(_unknownFields, other._unknownFields);
          }

          /// <summary>
          /// Builds the hash by XOR-ing the hashes of the fields, so values that Equals treats as
          /// equal hash alike.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override int GetHashCode() {
            // Default-valued scalars are skipped below, so an empty message hashes to 1 XOR the
            // hash of the empty list.
            int hash = 1;
            hash ^= embeddings_.GetHashCode();
            if (ModelUsed.Length != 0) hash ^= ModelUsed.GetHashCode();
            if (TokensUsed != 0) hash ^= TokensUsed.GetHashCode();
            if (_unknownFields != null) {
              hash ^= _unknownFields.GetHashCode();
            }
            return hash;
          }

          /// <summary>
          /// Produces JSON text for debugging. The DebuggerDisplay attribute shows this string in
          /// debugger views.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
          }

          /// <summary>
          /// Public write entry point. WriteRawMessage routes into InternalWriteTo below through
          /// the IBufferMessage interface.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
          }

          /// <summary>
          /// Writes the fields in field-number order. The conditions for each field must stay
          /// identical to those in CalculateSize, or length prefixes computed from that size will
          /// not match the bytes written.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Each vector is written as its own tag-10, length-prefixed entry. An empty list
            // writes nothing.
            embeddings_.WriteTo(ref output, _repeated_embeddings_codec);
            // Tag 18 is field 2, length-delimited. An empty name is skipped, following the proto3
            // rule that default values are omitted.
            if (ModelUsed.Length != 0) {
              output.WriteRawTag(18);
              output.WriteString(ModelUsed);
            }
            // Tag 24 is field 3 with wire type 0, a varint ((3 << 3) | 0 = 24).
            if (TokensUsed != 0) {
              output.WriteRawTag(24);
              output.WriteUInt32(TokensUsed);
            }
            if (_unknownFields != null) {
              _unknownFields.WriteTo(ref output);
            }
          }

          /// <summary>
          /// Returns the exact number of bytes InternalWriteTo will produce, using the same skip
          /// rules for default values.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public int CalculateSize() {
            int size = 0;
            size += embeddings_.CalculateSize(_repeated_embeddings_codec);
            if (ModelUsed.Length != 0) {
              // One byte for the tag, since any field number below 16 fits in a one-byte tag, plus
              // the length prefix and UTF-8 bytes. For example "abc" costs 1 + 1 + 3 = 5 bytes.
              size += 1 + pb::CodedOutputStream.ComputeStringSize(ModelUsed);
            }
            if (TokensUsed != 0) {
              // A varint takes 1 to 5 bytes for a uint. For example a count of 300 costs 1 + 2 = 3
              // bytes.
              size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TokensUsed);
            }
            if (_unknownFields != null) {
              size += _unknownFields.CalculateSize();
            }
            return size;
          }

          /// <summary>
          /// Merges another message into this one. Lists are concatenated, and scalars are
          /// overwritten only when the other side holds a non-default value.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(Embedding other) {
            // Merging null is a no-op rather than an error.
            if (other == null) {
              return;
            }
            // Appends rather than replaces. Merging a message with 2 vectors into one with 3
            // leaves 5.
            embeddings_.Add(other.embeddings_);
            // A non-empty name wins. If this has "a" and other has "", this keeps "a". If other
            // has "b", the result is "b".
            if (other.ModelUsed.Length != 0) {
              ModelUsed = other.ModelUsed;
            }
            if (other.TokensUsed != 0) {
              TokensUsed = other.TokensUsed;
            }
            // Combines both unknown-field sets so that neither side's unrecognised data is lost.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          /// <summary>
          /// Public read entry point. ReadRawMessage routes into InternalMergeFrom below, merging
          /// into the current contents rather than clearing them first.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
          }

          /// <summary>
          /// Reads tags until the input ends and dispatches each tag to its field. A later value
          /// for a scalar field overwrites an earlier one, while vectors accumulate.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            // End-group wire type: stop and let the caller handle the enclosing group.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
                // Unrecognised tags are preserved, so a message with fields not declared here
                // still round-trips through this class.
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                  break;
                // Field 1, length-delimited: one or more embedding vectors appended through the
                // list codec.
                case 10: {
                  embeddings_.AddEntriesFrom(ref input, _repeated_embeddings_codec);
                  break;
                }
                // Field 2: the model name. A repeated occurrence replaces the earlier value.
                case 18: {
                  ModelUsed = input.ReadString();
                  break;
                }
                // Field 3 as a varint. The value replaces any earlier occurrence rather than being
                // added to it.
                case 24: {
                  TokensUsed = input.ReadUInt32();
                  break;
                }
              }
            }
          }

          #region ReadonlyFields
          /// <summary>
          /// Static parser for Embedding. It starts from a new, empty instance for every parse.
          /// </summary>
          private static readonly pb::MessageParser<Embedding> _parser = new pb::MessageParser<Embedding>(() => new Embedding());
          /// <summary>
          /// Readonly, so the list instance lives as long as the message. Copying and merging
          /// change its contents, never the reference.
          /// </summary>
          private readonly pbc::RepeatedField<EmbeddingVector> embeddings_ = new pbc::RepeatedField<EmbeddingVector>();
          /// <summary>
          /// The tag passed here (10) is also the tag written per element and the case label
          /// matched while reading.
          /// </summary>
          private static readonly pb::FieldCodec<EmbeddingVector> _repeated_embeddings_codec
              = pb::FieldCodec.ForMessage(10, EmbeddingVector.Parser);
          #endregion
        }
      }
      #endregion

      /// <summary>Enum of possible cases for the "reply" oneof.</summary>
      public enum ReplyOneofCase {
        /// <summary>
        /// None means no alternative of the AI reply is set.
        /// </summary>
        None = 0,
        HealthCheck = 1,
        ListModels = 2,
        ChatCompletion = 3,
        Summarization = 4,
        AnalyzeSentiment = 5,
        Embedding = 6,
      }
    }

    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class ConfigurationReply : pb::IMessage<ConfigurationReply>
        , pb::IBufferMessage
        {
      /// <summary>
      /// Static parser that starts each parse from a new ConfigurationReply with no alternative
      /// set.
      /// </summary>
      private static readonly pb::MessageParser<ConfigurationReply> _parser = new pb::MessageParser<ConfigurationReply>(() => new ConfigurationReply());
      /// <summary>
      /// Unrecognised input fields, null until one is encountered.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<ConfigurationReply> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Found by position as the sixth nested type of the Services descriptor. The index has to
        // follow the schema's declaration order.
        get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Descriptor.NestedTypes[5]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      /// <summary>
      /// A new reply starts with ReplyCase None and every alternative accessor returning null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ConfigurationReply() {
      }

      /// <summary>
      /// Copies only the active alternative, as a clone of its own. For None, no case matches and
      /// the copy is left empty.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ConfigurationReply(ConfigurationReply other) : this() {
        // Each case assigns through the public setter, which also sets the copy's replyCase_ to
        // match.
        switch (other.ReplyCase) {
          case ReplyOneofCase.HealthCheck:
            HealthCheck = other.HealthCheck.Clone();
            break;
          case ReplyOneofCase.SetConfiguration:
            SetConfiguration = other.SetConfiguration.Clone();
            break;
          case ReplyOneofCase.GetConfiguration:
            GetConfiguration = other.GetConfiguration.Clone();
            break;
          case ReplyOneofCase.ListConfigurations:
            ListConfigurations = other.ListConfigurations.Clone();
            break;
        }

        // Unknown fields are copied after the alternative, so both reach the copy.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ConfigurationReply Clone() {
        return new ConfigurationReply(this);
      }

      /// <summary>Field number for the "health_check" field.</summary>
      public const int HealthCheckFieldNumber = 1;
      /// <summary>
      /// Alternative for field 1. The getter returns null unless this is the active case.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.HealthCheck HealthCheck {
        // The cast is safe only because replyCase_ and reply_ are always updated together by the
        // setters and ClearReply.
        get { return replyCase_ == ReplyOneofCase.HealthCheck ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.HealthCheck) reply_ : null; }
        set {
          reply_ = value;
          // Assigning null clears the whole reply, not just this alternative. Assigning a value
          // replaces whichever alternative was set before.
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.HealthCheck;
        }
      }

      /// <summary>Field number for the "set_configuration" field.</summary>
      public const int SetConfigurationFieldNumber = 2;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.SetConfiguration SetConfiguration {
        get { return replyCase_ == ReplyOneofCase.SetConfiguration ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.SetConfiguration) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.SetConfiguration;
        }
      }

      /// <summary>Field number for the "get_configuration" field.</summary>
      public const int GetConfigurationFieldNumber = 3;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.GetConfiguration GetConfiguration {
        get { return replyCase_ == ReplyOneofCase.GetConfiguration ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.GetConfiguration) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetConfiguration;
        }
      }

      /// <summary>Field number for the "list_configurations" field.</summary>
      public const int ListConfigurationsFieldNumber = 4;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.ListConfigurations ListConfigurations {
        get { return replyCase_ == ReplyOneofCase.ListConfigurations ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.ListConfigurations) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ListConfigurations;
        }
      }

      /// <summary>
      /// Single storage slot shared by all four alternatives. Its meaning is fixed by replyCase_.
      /// </summary>
      private object reply_;
      /// <summary>Enum of possible cases for the "reply" oneof.</summary>
      public enum ReplyOneofCase {
        None = 0,
        HealthCheck = 1,
        SetConfiguration = 2,
        GetConfiguration = 3,
        ListConfigurations = 4,
      }
      /// <summary>
      /// Marks which alternative reply_ holds. The enum values 1 to 4 equal the field numbers
      /// declared above.
      /// </summary>
      private ReplyOneofCase replyCase_ = ReplyOneofCase.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ReplyOneofCase ReplyCase {
        get { return replyCase_; }
      }

      /// <summary>
      /// Resets both the case and the stored object, so no stale alternative stays referenced.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearReply() {
        replyCase_ = ReplyOneofCase.None;
        reply_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as ConfigurationReply);
      }

      /// <summary>
      /// Value equality that compares every alternative accessor and then the case. Accessors of
      /// inactive cases return null, so a mismatch between active alternatives shows up as a null
      /// versus non-null comparison.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(ConfigurationReply other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals treats two nulls as equal, so two replies both set to another case pass
        // this line.
        if (!object.Equals(HealthCheck, other.HealthCheck)) return false;
        if (!object.Equals(SetConfiguration, other.SetConfiguration)) return false;
        if (!object.Equals(GetConfiguration, other.GetConfiguration)) return false;
        if (!object.Equals(ListConfigurations, other.ListConfigurations)) return false;
        // The case check also separates a reply with no alternative (None) from any reply that has
        // one.
        if (ReplyCase != other.ReplyCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      /// <summary>
      /// Hashes only the active alternative and then mixes in the case number, so identical content
      /// under different alternatives hashes differently.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // Only the accessor for the active case is called, since the others return null and would
        // throw on GetHashCode.
        if (replyCase_ == ReplyOneofCase.HealthCheck) hash ^= HealthCheck.GetHashCode();
        if (replyCase_ == ReplyOneofCase.SetConfiguration) hash ^= SetConfiguration.GetHashCode();
        if (replyCase_ == ReplyOneofCase.GetConfiguration) hash ^= GetConfiguration.GetHashCode();
        if (replyCase_ == ReplyOneofCase.ListConfigurations) hash ^= ListConfigurations.GetHashCode();
        // Adds the case number, for example HealthCheck XORs in 1 and ListConfigurations XORs in
        // 4.
        hash ^= (int) replyCase_;
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      /// <summary>
      /// Public write entry point, routed to InternalWriteTo through the buffer interface.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }

      /// <summary>
      /// Writes at most one alternative, since only one case can match, followed by any unknown
      /// fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Tag 10 is field 1, length-delimited. WriteMessage emits the nested message's length and
        // then its bytes.
        if (replyCase_ == ReplyOneofCase.HealthCheck) {
          output.WriteRawTag(10);
          output.WriteMessage(HealthCheck);
        }
        if (replyCase_ == ReplyOneofCase.SetConfiguration) {
          output.WriteRawTag(18);
          output.WriteMessage(SetConfiguration);
        }
        if (replyCase_ == ReplyOneofCase.GetConfiguration) {
          output.WriteRawTag(26);
          output.WriteMessage(GetConfiguration);
        }
        if (replyCase_ == ReplyOneofCase.ListConfigurations) {
          output.WriteRawTag(34);
          output.WriteMessage(ListConfigurations);
        }
        // Preserved unknown fields are appended after the known field.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      /// <summary>
      /// Size of the output of InternalWriteTo: one tag byte plus the length-prefixed size of the
      /// active alternative, plus unknown fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        // The 1 is the single-byte tag. ComputeMessageSize includes the length prefix, so an empty
        // nested message costs 1 + 1 = 2 bytes.
        if (replyCase_ == ReplyOneofCase.HealthCheck) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(HealthCheck);
        }
        if (replyCase_ == ReplyOneofCase.SetConfiguration) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetConfiguration);
        }
        if (replyCase_ == ReplyOneofCase.GetConfiguration) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetConfiguration);
        }
        if (replyCase_ == ReplyOneofCase.ListConfigurations) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ListConfigurations);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      /// <summary>
      /// Merges another reply into this one by following other's active case. A None case on the
      /// other side merges only unknown fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(ConfigurationReply other) {
        if (other == null) {
          return;
        }
        // If the two sides hold different alternatives, the accessor for other's case returns null
        // here, so a fresh message is set, which discards this side's previous alternative.
        switch (other.ReplyCase) {
          case ReplyOneofCase.HealthCheck:
            // Creating the alternative through the setter also switches replyCase_ to this case
            // before the merge.
            if (HealthCheck == null) {
              HealthCheck = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.HealthCheck();
            }
            // Field-by-field merge into the existing or newly created message, instead of
            // replacing it with other's instance, so the two replies never share a nested object.
            HealthCheck.MergeFrom(other.HealthCheck);
            break;
          case ReplyOneofCase.SetConfiguration:
            if (SetConfiguration == null) {
              SetConfiguration = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.SetConfiguration();
            }
            SetConfiguration.MergeFrom(other.SetConfiguration);
            break;
          case ReplyOneofCase.GetConfiguration:
            if (GetConfiguration == null) {
              GetConfiguration = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.GetConfiguration();
            }
            GetConfiguration.MergeFrom(other.GetConfiguration);
            break;
          case ReplyOneofCase.ListConfigurations:
            if (ListConfigurations == null) {
              ListConfigurations = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.ListConfigurations();
            }
            ListConfigurations.MergeFrom(other.ListConfigurations);
            break;
        }

        // Unknown fields are merged whatever the case, including None.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      /// <summary>
      /// Parses tags into the single alternative. The last alternative seen wins, and repeated
      /// occurrences of the same alternative merge.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // Field 1, length-delimited. A fresh builder is filled and then installed through the
            // setter, which also updates replyCase_.
            case 10: {
              global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.HealthCheck subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.HealthCheck();
              // When the same alternative is already set, its contents are copied into the builder
              // first, so two occurrences of field 1 in the input merge instead of the second one
              // replacing the first.
              if (replyCase_ == ReplyOneofCase.HealthCheck) {
                subBuilder.MergeFrom(HealthCheck);
              }
              // Reads the length-prefixed bytes into the builder. A failure here leaves the
              // previous alternative in place, since the assignment comes after.
              input.ReadMessage(subBuilder);
              HealthCheck = subBuilder;
              break;
            }
            case 18: {
              global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.SetConfiguration subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.SetConfiguration();
              if (replyCase_ == ReplyOneofCase.SetConfiguration) {
                subBuilder.MergeFrom(SetConfiguration);
              }
              input.ReadMessage(subBuilder);
              SetConfiguration = subBuilder;
              break;
            }
            case 26: {
              global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.GetConfiguration subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.GetConfiguration();
              if (replyCase_ == ReplyOneofCase.GetConfiguration) {
                subBuilder.MergeFrom(GetConfiguration);
              }
              input.ReadMessage(subBuilder);
              GetConfiguration = subBuilder;
              break;
            }
            // Tag 34 is field 4, length-delimited ((4 << 3) | 2 = 34), handled the same way as the
            // other alternatives.
            case 34: {
              global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.ListConfigurations subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Types.ListConfigurations();
              if (replyCase_ == ReplyOneofCase.ListConfigurations) {
                subBuilder.MergeFrom(ListConfigurations);
              }
              input.ReadMessage(subBuilder);
              ListConfigurations = subBuilder;
              break;
            }
          }
        }
      }

      #region Nested types
      /// <summary>Container for nested types declared in the ConfigurationReply message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
        public sealed partial class HealthCheck : pb::IMessage<HealthCheck>
            , pb::IBufferMessage
            {
          /// <summary>
          /// Unrecognised fields of the health-check message, null until one appears.
          /// </summary>
          private pb::UnknownFieldSet _unknownFields;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pb::MessageParser<HealthCheck> Parser { get { return _parser; } }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pbr::MessageDescriptor Descriptor {
            // Looked up as the first nested type of the ConfigurationReply descriptor, so it
            // depends on the declaration order in the schema.
            get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.ConfigurationReply.Descriptor.NestedTypes[0]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public HealthCheck() {
          }

          /// <summary>
          /// Copies the flag and any unknown fields, so the copy encodes to the same bytes.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public HealthCheck(HealthCheck other) : this() {
            healthy_ = other.healthy_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          /// <summary>Field number for the "healthy" field.</summary>
          public const int HealthyFieldNumber = 1;
          /// <summary>
          /// Defaults to false. As a proto3 scalar, false is also how an absent field reads back.
          /// </summary>
          private bool healthy_ ;
        }
      }
      #endregion
    }

  }
  #endregion
}

}

#endregion Designer generated code
