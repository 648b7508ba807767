/*
 * Defines protobuf message classes for requests nested under Services: RateLimiterRequest, which
 * holds at most one of several sub-requests in a single oneof slot, and the statistics messages
 * AnalysisOfVariance, AgglomerativeHierarchicalClustering and PrincipalComponentAnalysis. Each
 * class declares the Google.Protobuf interfaces for parsing, serialization, deep cloning and value
 * equality. In the statistics messages, reading enters through MergeFrom(CodedInputStream), which
 * hands off to InternalMergeFrom to consume tags until the input ends. Writing goes through
 * WriteTo to InternalWriteTo, and CalculateSize must report exactly the bytes that InternalWriteTo
 * emits. Fields the parser does not recognize are kept in an unknown-field set, so they survive a
 * read-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Cydavio.Api.Schema.Actions.Requests 
{
  public sealed partial class Services : pb::IMessage<Services>, global::System.IEquatable<Services>, pb::IDeepCloneable<Services>, pb::IBufferMessage {
    #region Nested types
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class RateLimiterRequest : pb::IMessage<RateLimiterRequest>, global::System.IEquatable<RateLimiterRequest>, pb::IDeepCloneable<RateLimiterRequest>, pb::IBufferMessage {
        /// <summary>
        /// Holds wire fields whose tags this message does not recognize, so that they can be
        /// written back out. It stays null until such a field is read or merged in.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>Field number for the "HealthCheck" field.</summary>
        public const int HealthCheckFieldNumber = 1;
        /// <summary>Field number for the "CreateRateLimit" field.</summary>
        public const int CreateRateLimitFieldNumber = 2;
        /// <summary>Field number for the "TryReserveUnits" field.</summary>
        public const int TryReserveUnitsFieldNumber = 3;
        /// <summary>Field number for the "CommitActualUsage" field.</summary>
        public const int CommitActualUsageFieldNumber = 4;
        /// <summary>Field number for the "GetUserUsage" field.</summary>
        public const int GetUserUsageFieldNumber = 5;

        /// <summary>
        /// Single storage slot for the oneof. It holds whichever sub-request was assigned last,
        /// typed as object, and the matching property getter casts it back.
        /// </summary>
        private object request_;
        /// <summary>
        /// Records which member request_ currently holds. It must change together with request_,
        /// which is why the HealthCheck setter assigns both.
        /// </summary>
        private RequestOneofCase requestCase_;

        /// <summary>
        /// Returns the shared static parser for this message type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<RateLimiterRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Finds the descriptor by position: this message is entry 3 (zero-based) among the
          // nested types of Services' descriptor. The index must stay in step with the schema's
          // declaration order, or reflection and JSON would describe the wrong message.
          get { return Services.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // Explicit IMessage implementation, so reflection-based code such as the JSON formatter
          // reaches the same static descriptor.
          get { return Descriptor; }
        }

        /// <summary>
        /// Creates an empty message with no oneof member set and no unknown fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public RateLimiterRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public RateLimiterRequest(RateLimiterRequest other) : this() {
          // Deep copy of the oneof: only the active member is cloned, so the copy shares no
          // mutable sub-message with other. If other.RequestCase is None, no case matches and the
          // copy stays empty.
          switch (other.RequestCase) {
            case RequestOneofCase.HealthCheck:
              // Assigning through the property also sets requestCase_, so the copy ends up with
              // the same case as other.
              HealthCheck = other.HealthCheck.Clone();
              break;
            case RequestOneofCase.CreateRateLimit:
              CreateRateLimit = other.CreateRateLimit.Clone();
              break;
            case RequestOneofCase.TryReserveUnits:
              TryReserveUnits = other.TryReserveUnits.Clone();
              break;
            case RequestOneofCase.CommitActualUsage:
              CommitActualUsage = other.CommitActualUsage.Clone();
              break;
            case RequestOneofCase.GetUserUsage:
              GetUserUsage = other.GetUserUsage.Clone();
              break;
          }

          // Unknown fields are copied as well, so a clone keeps the data this message could not
          // interpret.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public RateLimiterRequest Clone() {
          // Delegates to the copy constructor, so Clone is a deep copy.
          return new RateLimiterRequest(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.RateLimiterRequest.Types.HealthCheck HealthCheck {
          // Returns null when a different member or no member is set, instead of throwing. Callers
          // should therefore check RequestCase or test for null before using the result.
          get { return requestCase_ == RequestOneofCase.HealthCheck ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.RateLimiterRequest.Types.HealthCheck) request_ : null; }
          set {
            request_ = value;
            // Setting null clears the oneof entirely (case None). A non-null value replaces
            // whatever member was stored before, for example a previously set TryReserveUnits.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.HealthCheck;
          }
        }
      }

      public sealed partial class StatisticsRequest : pb::IMessage<StatisticsRequest>, global::System.IEquatable<StatisticsRequest>, pb::IDeepCloneable<StatisticsRequest>, pb::IBufferMessage {
        /// <summary>Container for nested types declared in the StatisticsRequest message type.</summary>
        public static partial class Types {
          public sealed partial class AnalysisOfVariance : pb::IMessage<AnalysisOfVariance>, global::System.IEquatable<AnalysisOfVariance>, pb::IDeepCloneable<AnalysisOfVariance>, pb::IBufferMessage {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int CalculateSize() {
              int size = 0;
              if (dependentVariable_ != null) {
                // The 1 is the single tag byte 10 (field 1, wire type 2). ComputeMessageSize adds
                // the varint length prefix to the sub-message's own size.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(DependentVariable);
              }
              if (independentVariable_ != null) {
                // Tag 18 for field 2 also fits in one byte.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(IndependentVariable);
              }
              if (_unknownFields != null) {
                // Preserved unknown fields add their own encoded length.
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(AnalysisOfVariance other) {
              if (other == null) {
                return;
              }
              if (other.dependentVariable_ != null) {
                // Creates an empty target first, so the merge has somewhere to go when this side
                // has no DependentVariable yet.
                if (dependentVariable_ == null) {
                  DependentVariable = new global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles();
                }
                DependentVariable.MergeFrom(other.DependentVariable);
              }
              if (other.independentVariable_ != null) {
                if (independentVariable_ == null) {
                  IndependentVariable = new global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfStrings();
                }
                IndependentVariable.MergeFrom(other.IndependentVariable);
              }
              // Adds other's unknown fields to this message's set, creating the set if needed.
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // ReadRawMessage sets up a ParseContext over the stream and calls InternalMergeFrom
              // below.
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // ReadTag returns 0 at the end of the input or of the enclosing length-delimited
              // message, which ends the loop.
              while ((tag = input.ReadTag()) != 0) {
              // The low three bits of a tag are the wire type. For example, tag 12 gives 12 & 7 =
              // 4, the end-group type, so parsing of this message stops there.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Any tag not listed below is kept as an unknown field instead of failing.
                    // This includes a known field number with an unexpected wire type, such as
                    // field 1 sent as a varint (tag 8).
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  // 10 = (1 << 3) | 2, meaning field 1 with the length-delimited wire type.
                  case 10: {
                    // If field 1 appears more than once, later occurrences merge into the message
                    // already held instead of replacing it.
                    if (dependentVariable_ == null) {
                      DependentVariable = new global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles();
                    }
                    input.ReadMessage(DependentVariable);
                    break;
                  }
                  // 18 = (2 << 3) | 2, meaning field 2, length-delimited.
                  case 18: {
                    if (independentVariable_ == null) {
                      IndependentVariable = new global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfStrings();
                    }
                    input.ReadMessage(IndependentVariable);
                    break;
                  }
                }
              }
            }
            /// <summary>
            /// The factory creates a fresh empty instance for each parse, which the merge methods
            /// then fill.
            /// </summary>
            private static readonly pb::MessageParser<AnalysisOfVariance> _parser = new pb::MessageParser<AnalysisOfVariance>(() => new AnalysisOfVariance());
          }
          /// <summary>
          /// The debugger shows the JSON text produced by ToString.
          /// </summary>
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed class AgglomerativeHierarchicalClustering : pb::IMessage<AgglomerativeHierarchicalClustering>, global::System.IEquatable<AgglomerativeHierarchicalClustering>, pb::IDeepCloneable<AgglomerativeHierarchicalClustering>, pb::IBufferMessage {
            private pb::UnknownFieldSet _unknownFields;
            /// <summary>
            /// Codec for repeated field 1: each string is written as its own tag 10, followed by a
            /// length-prefixed UTF-8 value.
            /// </summary>
            private static readonly pb::FieldCodec<string> _repeated_observationsVariableTableName_codec
                = pb::FieldCodec.ForString(10);
            /// <summary>
            /// Created once per instance and exposed without a setter, so callers edit the contents
            /// but cannot replace the list.
            /// </summary>
            private readonly pbc::RepeatedField<string> observationsVariableTableName_ = new pbc::RepeatedField<string>();
            /// <summary>
            /// Codec for repeated field 2: each element is a separate tag 18 entry holding one
            /// length-prefixed LabeledVectorOfDoubles, read with that type's Parser.
            /// </summary>
            private static readonly pb::FieldCodec<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles> _repeated_observationsVariableTableData_codec
                = pb::FieldCodec.ForMessage(18, global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles.Parser);
            private readonly pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles> observationsVariableTableData_ = new pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles>();
            /// <summary>Field number for the "ObservationsVariableTableName" field.</summary>
            public const int ObservationsVariableTableNameFieldNumber = 1;
            /// <summary>Field number for the "ObservationsVariableTableData" field.</summary>
            public const int ObservationsVariableTableDataFieldNumber = 2;
            /// <summary>Field number for the "Center" field.</summary>
            public const int CenterFieldNumber = 3;
            /// <summary>
            /// A plain proto3 bool with no presence tracking. False is both the default and
            /// "unset", so it is never written to the wire.
            /// </summary>
            private bool center_;
            /// <summary>Field number for the "Reduce" field.</summary>
            public const int ReduceFieldNumber = 4;
            private bool reduce_;
            /// <summary>Field number for the "TruncationMethod" field.</summary>
            public const int TruncationMethodFieldNumber = 5;
            /// <summary>
            /// Kept as a plain int. Zero counts as unset and is skipped when writing.
            /// </summary>
            private int truncationMethod_;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pb::MessageParser<AgglomerativeHierarchicalClustering> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Entry 2 among StatisticsRequest's nested types. It must track the schema's
              // declaration order.
              get { return Services.Types.StatisticsRequest.Descriptor.NestedTypes[2]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public AgglomerativeHierarchicalClustering() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public AgglomerativeHierarchicalClustering(AgglomerativeHierarchicalClustering other) : this() {
              // The lists are cloned so the copy's lists are independent. For the message list,
              // RepeatedField.Clone also deep-clones each LabeledVectorOfDoubles element.
              observationsVariableTableName_ = other.observationsVariableTableName_.Clone();
              observationsVariableTableData_ = other.observationsVariableTableData_.Clone();
              // Scalars are copied by value.
              center_ = other.center_;
              reduce_ = other.reduce_;
              truncationMethod_ = other.truncationMethod_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public AgglomerativeHierarchicalClustering Clone() {
              return new AgglomerativeHierarchicalClustering(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public pbc::RepeatedField<string> ObservationsVariableTableName {
              // Getter only: change the list in place, for example with
              // ObservationsVariableTableName.Add(name).
              get { return observationsVariableTableName_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles> ObservationsVariableTableData {
              get { return observationsVariableTableData_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool Center {
              get { return center_; }
              set {
                center_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool Reduce {
              get { return reduce_; }
              set {
                reduce_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int TruncationMethod {
              get { return truncationMethod_; }
              set {
                truncationMethod_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override bool Equals(object other) {
              // The as cast yields null for any other type, and the typed overload turns that into
              // false.
              return Equals(other as AgglomerativeHierarchicalClustering);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool Equals(AgglomerativeHierarchicalClustering other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // RepeatedField equality compares elements in order, so the same names in a
              // different order make the messages unequal.
              if(!observationsVariableTableName_.Equals(other.observationsVariableTableName_)) return false;
              if(!observationsVariableTableData_.Equals(other.observationsVariableTableData_)) return false;
              if (Center != other.Center) return false;
              if (Reduce != other.Reduce) return false;
              if (TruncationMethod != other.TruncationMethod) return false;
              // Unknown fields take part in equality: two messages with equal known fields but
              // different unrecognized data are not equal.
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override int GetHashCode() {
              // Combines field hashes with XOR, starting from 1. Scalars at their default value
              // are skipped, just as they are skipped on the wire.
              int hash = 1;
              hash ^= observationsVariableTableName_.GetHashCode();
              hash ^= observationsVariableTableData_.GetHashCode();
              if (Center != false) hash ^= Center.GetHashCode();
              if (Reduce != false) hash ^= Reduce.GetHashCode();
              if (TruncationMethod != 0) hash ^= TruncationMethod.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override string ToString() {
              // Renders the message as JSON through the formatter's diagnostic mode. The debugger
              // display uses this text.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // WriteRawMessage wraps the stream in a WriteContext and calls InternalWriteTo
              // below.
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Fields are written in ascending field-number order. An empty repeated field writes
              // nothing.
              observationsVariableTableName_.WriteTo(ref output, _repeated_observationsVariableTableName_codec);
              observationsVariableTableData_.WriteTo(ref output, _repeated_observationsVariableTableData_codec);
              if (Center != false) {
                // 24 = (3 << 3) | 0, meaning field 3 as a varint. True is written as the single
                // byte 1.
                output.WriteRawTag(24);
                output.WriteBool(Center);
              }
              if (Reduce != false) {
                // 32 = (4 << 3) | 0, meaning field 4 as a varint.
                output.WriteRawTag(32);
                output.WriteBool(Reduce);
              }
              if (TruncationMethod != 0) {
                // 40 = (5 << 3) | 0, meaning field 5 as a varint.
                output.WriteRawTag(40);
                output.WriteInt32(TruncationMethod);
              }
              if (_unknownFields != null) {
                // Unrecognized fields from an earlier parse or merge are written after the known
                // ones.
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int CalculateSize() {
              // Must mirror InternalWriteTo field by field, because an enclosing message uses this
              // size as the length prefix for the bytes written.
              int size = 0;
              size += observationsVariableTableName_.CalculateSize(_repeated_observationsVariableTableName_codec);
              size += observationsVariableTableData_.CalculateSize(_repeated_observationsVariableTableData_codec);
              if (Center != false) {
                // One tag byte plus one byte for the bool value.
                size += 1 + 1;
              }
              if (Reduce != false) {
                size += 1 + 1;
              }
              if (TruncationMethod != 0) {
                // Tag byte plus the varint length of the value. For example, TruncationMethod = 5
                // gives 1 + 1 = 2 bytes, and 300 gives 1 + 2 = 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TruncationMethod);
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(AgglomerativeHierarchicalClustering other) {
              if (other == null) {
                return;
              }
              // Repeated fields append. Merging a message with names [a] into one holding [b]
              // leaves [b, a].
              observationsVariableTableName_.Add(other.observationsVariableTableName_);
              observationsVariableTableData_.Add(other.observationsVariableTableData_);
              // Scalars overwrite only when other holds a non-default value. A merge can therefore
              // never reset Center to false or TruncationMethod to 0.
              if (other.Center != false) {
                Center = other.Center;
              }
              if (other.Reduce != false) {
                Reduce = other.Reduce;
              }
              if (other.TruncationMethod != 0) {
                TruncationMethod = other.TruncationMethod;
              }
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // ReadRawMessage runs InternalMergeFrom below over the stream.
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              // A wire type of 4 in the low three bits ends this message, as explained for
              // AnalysisOfVariance.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Unlisted tags are stored as unknown fields, not rejected.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    // Appends one string for each occurrence of tag 10.
                    observationsVariableTableName_.AddEntriesFrom(ref input, _repeated_observationsVariableTableName_codec);
                    break;
                  }
                  case 18: {
                    // Each occurrence of tag 18 parses one LabeledVectorOfDoubles through the
                    // codec's parser and appends it.
                    observationsVariableTableData_.AddEntriesFrom(ref input, _repeated_observationsVariableTableData_codec);
                    break;
                  }
                  case 24: {
                    // If a scalar field appears more than once, the last value read wins.
                    Center = input.ReadBool();
                    break;
                  }
                  case 32: {
                    Reduce = input.ReadBool();
                    break;
                  }
                  case 40: {
                    // The value is stored as read, with no check against any set of allowed
                    // values.
                    TruncationMethod = input.ReadInt32();
                    break;
                  }
                }
              }
            }
            /// <summary>
            /// The factory creates a fresh empty instance for each parse.
            /// </summary>
            private static readonly pb::MessageParser<AgglomerativeHierarchicalClustering> _parser = new pb::MessageParser<AgglomerativeHierarchicalClustering>(() => new AgglomerativeHierarchicalClustering());
          }
          /// <summary>
          /// The debugger shows the JSON text produced by ToString.
          /// </summary>
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed class PrincipalComponentAnalysis : pb::IMessage<PrincipalComponentAnalysis>, global::System.IEquatable<PrincipalComponentAnalysis>, pb::IDeepCloneable<PrincipalComponentAnalysis>, pb::IBufferMessage {
            private pb::UnknownFieldSet _unknownFields;
            /// <summary>
            /// Same encoding as the clustering message: field 1 strings, each under tag 10.
            /// </summary>
            private static readonly pb::FieldCodec<string> _repeated_observationsVariableTableName_codec
                = pb::FieldCodec.ForString(10);
            private readonly pbc::RepeatedField<string> observationsVariableTableName_ = new pbc::RepeatedField<string>();
            /// <summary>
            /// Field 2 elements, each under tag 18 and read with LabeledVectorOfDoubles.Parser.
            /// </summary>
            private static readonly pb::FieldCodec<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles> _repeated_observationsVariableTableData_codec
                = pb::FieldCodec.ForMessage(18, global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles.Parser);
            private readonly pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles> observationsVariableTableData_ = new pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles>();
            /// <summary>Field number for the "ObservationsVariableTableName" field.</summary>
            public const int ObservationsVariableTableNameFieldNumber = 1;
            /// <summary>Field number for the "ObservationsVariableTableData" field.</summary>
            public const int ObservationsVariableTableDataFieldNumber = 2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pb::MessageParser<PrincipalComponentAnalysis> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Entry 3 among StatisticsRequest's nested types. It must track the schema's
              // declaration order.
              get { return Services.Types.StatisticsRequest.Descriptor.NestedTypes[3]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public PrincipalComponentAnalysis() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public PrincipalComponentAnalysis(PrincipalComponentAnalysis other) : this() {
              // Clones both lists, so the copy can be edited without affecting the original.
              observationsVariableTableName_ = other.observationsVariableTableName_.Clone();
              observationsVariableTableData_ = other.observationsVariableTableData_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public PrincipalComponentAnalysis Clone() {
              return new PrincipalComponentAnalysis(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public pbc::RepeatedField<string> ObservationsVariableTableName {
              get { return observationsVariableTableName_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Requests.LabeledVectorOfDoubles> ObservationsVariableTableData {
              get { return observationsVariableTableData_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override bool Equals(object other) {
              // A different type becomes null here, which compares as unequal.
              return Equals(other as PrincipalComponentAnalysis);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool Equals(PrincipalComponentAnalysis other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Both lists must match element by element and in the same order.
              if(!observationsVariableTableName_.Equals(other.observationsVariableTableName_)) return false;
              if(!observationsVariableTableData_.Equals(other.observationsVariableTableData_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override int GetHashCode() {
              // XOR of the two list hashes, starting from 1, plus the unknown fields when present.
              int hash = 1;
              hash ^= observationsVariableTableName_.GetHashCode();
              hash ^= observationsVariableTableData_.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Only the two repeated fields exist. A message with both lists empty and no unknown
              // fields therefore encodes to zero bytes.
              observationsVariableTableName_.WriteTo(ref output, _repeated_observationsVariableTableName_codec);
              observationsVariableTableData_.WriteTo(ref output, _repeated_observationsVariableTableData_codec);
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int CalculateSize() {
              int size = 0;
              // Each string costs a tag byte, a length varint and its UTF-8 bytes. For example,
              // names ["ab"] add 1 + 1 + 2 = 4 bytes.
              size += observationsVariableTableName_.CalculateSize(_repeated_observationsVariableTableName_codec);
              size += observationsVariableTableData_.CalculateSize(_repeated_observationsVariableTableData_codec);
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(PrincipalComponentAnalysis other) {
              if (other == null) {
                return;
              }
              // Appends other's entries after this message's own, keeping their order.
              observationsVariableTableName_.Add(other.observationsVariableTableName_);
              observationsVariableTableData_.Add(other.observationsVariableTableData_);
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              // An end-group wire type (tag & 7 == 4) stops parsing this message.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Tags other than 10 and 18 are preserved as unknown fields.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    // Appends one name for each occurrence of tag 10.
                    observationsVariableTableName_.AddEntriesFrom(ref input, _repeated_observationsVariableTableName_codec);
                    break;
                  }
                  case 18: {
                    // Parses and appends one LabeledVectorOfDoubles for each occurrence of tag 18.
                    observationsVariableTableData_.AddEntriesFrom(ref input, _repeated_observationsVariableTableData_codec);
                    break;
                  }
                }
              }
            }
            /// <summary>
            /// The factory creates a fresh empty instance for each parse.
            /// </summary>
            private static readonly pb::MessageParser<PrincipalComponentAnalysis> _parser = new pb::MessageParser<PrincipalComponentAnalysis>(() => new PrincipalComponentAnalysis());
          }
        }

        /// <summary>
        /// Each value equals the field number of the matching oneof member, and None = 0 means no
        /// member is set. For example, a case value of 2 means the AnalysisOfVariance member is
        /// held.
        /// </summary>
        public enum RequestOneofCase {
          None = 0,
          HealthCheck = 1,
          AnalysisOfVariance = 2,
          AgglomerativeHierarchicalClustering = 3,
          PrincipalComponentAnalysis = 4,
        }
      }
    }
    #endregion

  }
}
