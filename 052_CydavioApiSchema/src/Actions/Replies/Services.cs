/*
 * Defines a protocol buffer reply message that carries at most one of twelve reply kinds, such as
 * a health check, several echo variants, progress, access level or time. Each kind sits in a
 * single shared slot, reply_, and replyCase_ records which kind is in it. Every property setter
 * writes both fields together. Equality, hashing, size calculation, writing, merging and parsing
 * all branch on replyCase_, so they act only on the active kind. Tags the parser does not
 * recognise are kept in _unknownFields and written back out. A nested HealthCheck message holds a
 * single boolean and follows the same pattern.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using wk = global::Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Actions.Replies {

  public sealed partial class Services : pb::IMessage<Services>
      , pb::IBufferMessage {
    #region Messages
    public static partial class Types {
      public sealed partial class MonitorReply : pb::IMessage<MonitorReply>
          , pb::IBufferMessage {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoDictsWithStringKeyTypes EchoDictsWithStringKeyTypes {
          // The cast runs only when replyCase_ names this kind, so reading a kind that is not
          // active returns null instead of throwing an InvalidCastException.
          get { return replyCase_ == ReplyOneofCase.EchoDictsWithStringKeyTypes ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoDictsWithStringKeyTypes) reply_ : null; }
          set {
            // Assigning here replaces whatever kind was active before, because all kinds share
            // reply_.
            reply_ = value;
            // Assigning null resets the case to None whatever kind was active, so it also clears a
            // different active kind.
            replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.EchoDictsWithStringKeyTypes;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetAccessLevel GetAccessLevel {
          // The same shared-slot rule applies here: if GetTime is active, this getter returns
          // null.
          get { return replyCase_ == ReplyOneofCase.GetAccessLevel ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetAccessLevel) reply_ : null; }
          set {
            reply_ = value;
            // A non-null value makes GetAccessLevel the active kind, and any previous kind is
            // lost.
            replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetAccessLevel;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.BackgroundEcho BackgroundEcho {
          // Returns null unless BackgroundEcho was the most recent non-null kind assigned or
          // parsed.
          get { return replyCase_ == ReplyOneofCase.BackgroundEcho ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.BackgroundEcho) reply_ : null; }
          set {
            reply_ = value;
            replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.BackgroundEcho;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetTime GetTime {
          // Returns null unless GetTime is the active kind.
          get { return replyCase_ == ReplyOneofCase.GetTime ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetTime) reply_ : null; }
          set {
            reply_ = value;
            replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetTime;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ReplyOneofCase ReplyCase {
          // Reports which kind is stored. After ClearReply, or after null is assigned to any kind,
          // this is None.
          get { return replyCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearReply() {
          // Both fields are reset so that no getter returns the stale object and no writer emits
          // it.
          replyCase_ = ReplyOneofCase.None;
          reply_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // The `as` cast gives null for any other type, and the typed overload then returns
          // false.
          return Equals(other as MonitorReply);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(MonitorReply other) {
          // A null argument is never equal, even when this message is empty.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          // Comparing the same instance short-circuits before any member comparisons.
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Each getter returns null for inactive kinds, so these comparisons differ only where
          // one side has a kind active that the other lacks, or both have the same kind with
          // unequal contents.
          if (!object.Equals(HealthCheck, other.HealthCheck)) return false;
          if (!object.Equals(SimpleEcho, other.SimpleEcho)) return false;
          if (!object.Equals(CircleEcho, other.CircleEcho)) return false;
          if (!object.Equals(Progress, other.Progress)) return false;
          if (!object.Equals(ComplexEcho, other.ComplexEcho)) return false;
          if (!object.Equals(CheckFileUrl, other.CheckFileUrl)) return false;
          if (!object.Equals(EchoScalarTypes, other.EchoScalarTypes)) return false;
          if (!object.Equals(EchoArrayTypes, other.EchoArrayTypes)) return false;
          if (!object.Equals(EchoDictsWithStringKeyTypes, other.EchoDictsWithStringKeyTypes)) return false;
          if (!object.Equals(GetAccessLevel, other.GetAccessLevel)) return false;
          if (!object.Equals(BackgroundEcho, other.BackgroundEcho)) return false;
          if (!object.Equals(GetTime, other.GetTime)) return false;
          // The active kind must also match, so two messages are equal only if they hold the same
          // kind with equal contents.
          if (ReplyCase != other.ReplyCase) return false;
          // The static object.Equals treats two null unknown-field sets as equal and a null
          // against a non-null set as unequal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Hashing starts from 1, so an empty message with no unknown fields does not hash to
          // zero by default.
          int hash = 1;
          // Only the active kind adds to the hash, which keeps the hash consistent with Equals,
          // where inactive kinds read as null.
          if (replyCase_ == ReplyOneofCase.HealthCheck) hash ^= HealthCheck.GetHashCode();
          if (replyCase_ == ReplyOneofCase.SimpleEcho) hash ^= SimpleEcho.GetHashCode();
          if (replyCase_ == ReplyOneofCase.CircleEcho) hash ^= CircleEcho.GetHashCode();
          if (replyCase_ == ReplyOneofCase.Progress) hash ^= Progress.GetHashCode();
          if (replyCase_ == ReplyOneofCase.ComplexEcho) hash ^= ComplexEcho.GetHashCode();
          if (replyCase_ == ReplyOneofCase.CheckFileUrl) hash ^= CheckFileUrl.GetHashCode();
          if (replyCase_ == ReplyOneofCase.EchoScalarTypes) hash ^= EchoScalarTypes.GetHashCode();
          if (replyCase_ == ReplyOneofCase.EchoArrayTypes) hash ^= EchoArrayTypes.GetHashCode();
          if (replyCase_ == ReplyOneofCase.EchoDictsWithStringKeyTypes) hash ^= EchoDictsWithStringKeyTypes.GetHashCode();
          if (replyCase_ == ReplyOneofCase.GetAccessLevel) hash ^= GetAccessLevel.GetHashCode();
          if (replyCase_ == ReplyOneofCase.BackgroundEcho) hash ^= BackgroundEcho.GetHashCode();
          if (replyCase_ == ReplyOneofCase.GetTime) hash ^= GetTime.GetHashCode();
          // The case value is mixed in so that different kinds whose contents happen to hash alike
          // still tend to give different hashes.
          hash ^= (int) replyCase_;
          // Unknown fields are included only when present, matching their role in Equals.
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Produces the library's JSON diagnostic form, which is meant for logging and debugging
          // rather than for round-tripping.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // WriteRawMessage sends the write back through InternalWriteTo below by way of
          // IBufferMessage.
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // The tag is the field number shifted left by three and combined with wire type 2, which
          // marks length-delimited data. For example, 10 is (1 << 3) | 2, and 98 further down is
          // (12 << 3) | 2.
          if (replyCase_ == ReplyOneofCase.HealthCheck) {
            output.WriteRawTag(10);
            // WriteMessage writes the nested message's length before its body, so a reader can
            // skip the bytes or bound them.
            output.WriteMessage(HealthCheck);
          }
          if (replyCase_ == ReplyOneofCase.SimpleEcho) {
            output.WriteRawTag(18);
            output.WriteMessage(SimpleEcho);
          }
          if (replyCase_ == ReplyOneofCase.CircleEcho) {
            output.WriteRawTag(26);
            output.WriteMessage(CircleEcho);
          }
          if (replyCase_ == ReplyOneofCase.Progress) {
            output.WriteRawTag(34);
            output.WriteMessage(Progress);
          }
          if (replyCase_ == ReplyOneofCase.ComplexEcho) {
            output.WriteRawTag(42);
            output.WriteMessage(ComplexEcho);
          }
          if (replyCase_ == ReplyOneofCase.CheckFileUrl) {
            output.WriteRawTag(50);
            output.WriteMessage(CheckFileUrl);
          }
          if (replyCase_ == ReplyOneofCase.EchoScalarTypes) {
            output.WriteRawTag(58);
            output.WriteMessage(EchoScalarTypes);
          }
          if (replyCase_ == ReplyOneofCase.EchoArrayTypes) {
            output.WriteRawTag(66);
            output.WriteMessage(EchoArrayTypes);
          }
          if (replyCase_ == ReplyOneofCase.EchoDictsWithStringKeyTypes) {
            output.WriteRawTag(74);
            output.WriteMessage(EchoDictsWithStringKeyTypes);
          }
          if (replyCase_ == ReplyOneofCase.GetAccessLevel) {
            output.WriteRawTag(82);
            output.WriteMessage(GetAccessLevel);
          }
          if (replyCase_ == ReplyOneofCase.BackgroundEcho) {
            output.WriteRawTag(90);
            output.WriteMessage(BackgroundEcho);
          }
          // At most one of these blocks runs, because replyCase_ holds a single value. With None,
          // only unknown fields are written.
          if (replyCase_ == ReplyOneofCase.GetTime) {
            output.WriteRawTag(98);
            output.WriteMessage(GetTime);
          }
          if (_unknownFields != null) {
            // Unknown fields are written last, so bytes the parser did not recognise still appear
            // in the output after a round trip.
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // The result must equal the bytes InternalWriteTo produces, because the library relies
          // on it for length prefixes and buffer sizes.
          int size = 0;
          if (replyCase_ == ReplyOneofCase.HealthCheck) {
            // The 1 is the tag byte. Every tag here is below 128, so it fits in one varint byte. A
            // field number of 16 or more would give a tag of at least 128, which needs two bytes,
            // so this constant and the write code would have to change together.
            // ComputeMessageSize covers the length prefix plus the body.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(HealthCheck);
          }
          if (replyCase_ == ReplyOneofCase.SimpleEcho) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleEcho);
          }
          if (replyCase_ == ReplyOneofCase.CircleEcho) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CircleEcho);
          }
          if (replyCase_ == ReplyOneofCase.Progress) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Progress);
          }
          if (replyCase_ == ReplyOneofCase.ComplexEcho) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ComplexEcho);
          }
          if (replyCase_ == ReplyOneofCase.CheckFileUrl) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckFileUrl);
          }
          if (replyCase_ == ReplyOneofCase.EchoScalarTypes) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EchoScalarTypes);
          }
          if (replyCase_ == ReplyOneofCase.EchoArrayTypes) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EchoArrayTypes);
          }
          if (replyCase_ == ReplyOneofCase.EchoDictsWithStringKeyTypes) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EchoDictsWithStringKeyTypes);
          }
          if (replyCase_ == ReplyOneofCase.GetAccessLevel) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAccessLevel);
          }
          if (replyCase_ == ReplyOneofCase.BackgroundEcho) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BackgroundEcho);
          }
          if (replyCase_ == ReplyOneofCase.GetTime) {
            // As when writing, only the branch for the active kind adds anything.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetTime);
          }
          if (_unknownFields != null) {
            // The unknown-field set reports its own size, including its tags.
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(MonitorReply other) {
          // Merging null leaves this message unchanged.
          if (other == null) {
            return;
          }
          // Only the kind active in the other message is merged. When other is None, this message
          // keeps its own kind.
          switch (other.ReplyCase) {
            case ReplyOneofCase.HealthCheck:
              // If this message holds a different kind, the getter returns null, so a new instance
              // is created and the setter switches the active kind. For example, a message holding
              // GetTime that merges one holding HealthCheck ends up holding only HealthCheck.
              if (HealthCheck == null) {
                HealthCheck = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.HealthCheck();
              }
              // When both messages hold the same kind, the sub-messages are merged field by field
              // instead of replaced.
              HealthCheck.MergeFrom(other.HealthCheck);
              break;
            case ReplyOneofCase.SimpleEcho:
              if (SimpleEcho == null) {
                SimpleEcho = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.SimpleEcho();
              }
              SimpleEcho.MergeFrom(other.SimpleEcho);
              break;
            case ReplyOneofCase.CircleEcho:
              if (CircleEcho == null) {
                CircleEcho = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.CircleEcho();
              }
              CircleEcho.MergeFrom(other.CircleEcho);
              break;
            case ReplyOneofCase.Progress:
              if (Progress == null) {
                Progress = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.Progress();
              }
              Progress.MergeFrom(other.Progress);
              break;
            case ReplyOneofCase.ComplexEcho:
              if (ComplexEcho == null) {
                ComplexEcho = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.ComplexEcho();
              }
              ComplexEcho.MergeFrom(other.ComplexEcho);
              break;
            case ReplyOneofCase.CheckFileUrl:
              if (CheckFileUrl == null) {
                CheckFileUrl = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.CheckFileUrl();
              }
              CheckFileUrl.MergeFrom(other.CheckFileUrl);
              break;
            case ReplyOneofCase.EchoScalarTypes:
              if (EchoScalarTypes == null) {
                EchoScalarTypes = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoScalarTypes();
              }
              EchoScalarTypes.MergeFrom(other.EchoScalarTypes);
              break;
            case ReplyOneofCase.EchoArrayTypes:
              if (EchoArrayTypes == null) {
                EchoArrayTypes = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoArrayTypes();
              }
              EchoArrayTypes.MergeFrom(other.EchoArrayTypes);
              break;
            case ReplyOneofCase.EchoDictsWithStringKeyTypes:
              if (EchoDictsWithStringKeyTypes == null) {
                EchoDictsWithStringKeyTypes = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoDictsWithStringKeyTypes();
              }
              EchoDictsWithStringKeyTypes.MergeFrom(other.EchoDictsWithStringKeyTypes);
              break;
            case ReplyOneofCase.GetAccessLevel:
              if (GetAccessLevel == null) {
                GetAccessLevel = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetAccessLevel();
              }
              GetAccessLevel.MergeFrom(other.GetAccessLevel);
              break;
            case ReplyOneofCase.BackgroundEcho:
              if (BackgroundEcho == null) {
                BackgroundEcho = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.BackgroundEcho();
              }
              BackgroundEcho.MergeFrom(other.BackgroundEcho);
              break;
            case ReplyOneofCase.GetTime:
              if (GetTime == null) {
                GetTime = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetTime();
              }
              GetTime.MergeFrom(other.GetTime);
              break;
          }

          // Unknown fields from both messages are combined, with this message's set used as the
          // base.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // ReadRawMessage drives the parse through InternalMergeFrom below, so reading into an
          // existing instance merges into it rather than resetting it.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the input, which ends the loop.
          while ((tag = input.ReadTag()) != 0) {
            // Wire type 4 marks the end of a group. When this message is parsed inside a group,
            // reading stops here and returns control to the caller.
            if ((tag & 7) == 4) {
              // End group tag ends this message.
              return;
            }
            switch (tag) {
              default:
                // Any tag not listed below, including unexpected wire types for known field
                // numbers, is kept so it can be written back out.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // A fresh sub-message is built for each occurrence of the tag.
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.HealthCheck subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.HealthCheck();
                // If the same kind is already active, its contents are copied in first, so
                // repeated occurrences of field 1 merge. A different active kind is simply
                // replaced.
                if (replyCase_ == ReplyOneofCase.HealthCheck) {
                  subBuilder.MergeFrom(HealthCheck);
                }
                // ReadMessage reads the length prefix and parses only that many bytes into the
                // builder.
                input.ReadMessage(subBuilder);
                // Assigning through the setter also switches replyCase_ to this kind.
                HealthCheck = subBuilder;
                break;
              }
              case 18: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.SimpleEcho subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.SimpleEcho();
                if (replyCase_ == ReplyOneofCase.SimpleEcho) {
                  subBuilder.MergeFrom(SimpleEcho);
                }
                input.ReadMessage(subBuilder);
                SimpleEcho = subBuilder;
                break;
              }
              case 26: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.CircleEcho subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.CircleEcho();
                if (replyCase_ == ReplyOneofCase.CircleEcho) {
                  subBuilder.MergeFrom(CircleEcho);
                }
                input.ReadMessage(subBuilder);
                CircleEcho = subBuilder;
                break;
              }
              case 34: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.Progress subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.Progress();
                if (replyCase_ == ReplyOneofCase.Progress) {
                  subBuilder.MergeFrom(Progress);
                }
                input.ReadMessage(subBuilder);
                Progress = subBuilder;
                break;
              }
              case 42: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.ComplexEcho subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.ComplexEcho();
                if (replyCase_ == ReplyOneofCase.ComplexEcho) {
                  subBuilder.MergeFrom(ComplexEcho);
                }
                input.ReadMessage(subBuilder);
                ComplexEcho = subBuilder;
                break;
              }
              case 50: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.CheckFileUrl subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.CheckFileUrl();
                if (replyCase_ == ReplyOneofCase.CheckFileUrl) {
                  subBuilder.MergeFrom(CheckFileUrl);
                }
                input.ReadMessage(subBuilder);
                CheckFileUrl = subBuilder;
                break;
              }
              case 58: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoScalarTypes subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoScalarTypes();
                if (replyCase_ == ReplyOneofCase.EchoScalarTypes) {
                  subBuilder.MergeFrom(EchoScalarTypes);
                }
                input.ReadMessage(subBuilder);
                EchoScalarTypes = subBuilder;
                break;
              }
              case 66: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoArrayTypes subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoArrayTypes();
                if (replyCase_ == ReplyOneofCase.EchoArrayTypes) {
                  subBuilder.MergeFrom(EchoArrayTypes);
                }
                input.ReadMessage(subBuilder);
                EchoArrayTypes = subBuilder;
                break;
              }
              case 74: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoDictsWithStringKeyTypes subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.EchoDictsWithStringKeyTypes();
                if (replyCase_ == ReplyOneofCase.EchoDictsWithStringKeyTypes) {
                  subBuilder.MergeFrom(EchoDictsWithStringKeyTypes);
                }
                input.ReadMessage(subBuilder);
                EchoDictsWithStringKeyTypes = subBuilder;
                break;
              }
              case 82: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetAccessLevel subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetAccessLevel();
                if (replyCase_ == ReplyOneofCase.GetAccessLevel) {
                  subBuilder.MergeFrom(GetAccessLevel);
                }
                input.ReadMessage(subBuilder);
                GetAccessLevel = subBuilder;
                break;
              }
              case 90: {
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.BackgroundEcho subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.BackgroundEcho();
                if (replyCase_ == ReplyOneofCase.BackgroundEcho) {
                  subBuilder.MergeFrom(BackgroundEcho);
                }
                input.ReadMessage(subBuilder);
                BackgroundEcho = subBuilder;
                break;
              }
              case 98: {
                // The tag 98 carries the twelfth field number, and the same merge-then-assign
                // sequence applies to it.
                global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetTime subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Types.GetTime();
                if (replyCase_ == ReplyOneofCase.GetTime) {
                  subBuilder.MergeFrom(GetTime);
                }
                input.ReadMessage(subBuilder);
                // When several kinds appear in one stream, the last one read is the one that stays
                // active.
                GetTime = subBuilder;
                break;
              }
            }
          }
        }

        /// <summary>
        /// The factory gives the parser a new empty MonitorReply for each message it reads.
        /// </summary>
        private static readonly pb::MessageParser<MonitorReply> _parser = new pb::MessageParser<MonitorReply>(() => new MonitorReply());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static partial class Types {
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed partial class HealthCheck : pb::IMessage<HealthCheck>
              , pb::IBufferMessage {

            /// <summary>Field number for the "healthy" field.</summary>
            public const int HealthyFieldNumber = 1;
            /// <summary>
            /// Defaults to false, which is also the value that is left out of hashing.
            /// </summary>
            private bool healthy_;
            /// <summary>Gets or sets the healthy field value.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Healthy {
              // Plain storage with no validation, so any boolean is accepted.
              get { return healthy_; }
              set {
                // Setting the value does not touch unknown fields.
                healthy_ = value;
              }
            }

            // The following lines deal with unknown fields, serialization, and JSON
            // formatting.
            private pb::UnknownFieldSet _unknownFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              // The same cast-then-delegate pattern as MonitorReply, so values that are not
              // HealthCheck compare unequal.
              return Equals(other as HealthCheck);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(HealthCheck other) {
              // Null never equals an instance.
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Two messages are equal when their flags match and their unknown fields are equal
              // under object.Equals.
              if (Healthy != other.Healthy) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              // Only true changes the hash. Since true.GetHashCode() is 1 in .NET, a healthy
              // message with no unknown fields hashes to 1 ^ 1 = 0, while an unhealthy one stays
              // at 1.
              if (Healthy != false) hash ^= Healthy.GetHashCode();
              if (_unknownFields != null) {
                // Unknown fields contribute only when present, in line with Equals.
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            /// <summary>
            /// Get a single-line mostly-human-readable string representation of the HealthCheck message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              // Gives the same JSON diagnostic text as the outer message's ToString.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // Writing goes through the buffer-based path this class exposes as IBufferMessage.
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public HealthCheck Clone() {
              // Clones through the copy constructor below.
              return new HealthCheck(this);
            }

            /// <summary>
            /// Parser for this message type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pb::MessageParser<HealthCheck> Parser { get { return _parser; } }

            /// <summary>
            /// Descriptor for this message type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Looks up the descriptor by position, so HealthCheck must stay the first message
              // nested under MonitorReply in the schema. Reordering the nested messages would make
              // this index return the wrong descriptor.
              get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              // The interface property simply returns the static descriptor, so reflection callers
              // and direct callers see the same object.
              get { return Descriptor; }
            }

            /// <summary>
            /// Leaves healthy_ false and _unknownFields null, which is the state an empty input
            /// parses to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public HealthCheck() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public HealthCheck(HealthCheck other) : this() {
              // The boolean is copied by value.
              healthy_ = other.healthy_;
              // Unknown fields go through UnknownFieldSet.Clone instead of a plain reference
              // assignment, so later edits to this message's set are kept apart from the original.
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }
          }
        }
      }
    }
    #endregion
  }
}

#endregion Designer generated code
