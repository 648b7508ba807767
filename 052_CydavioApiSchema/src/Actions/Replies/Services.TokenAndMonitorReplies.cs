/*
 * Defines protocol buffer reply messages nested under Services. TokenReply holds at most one of
 * eight token-related payloads in a single "reply" oneof slot, while MonitorReply's nested
 * BackgroundEcho and GetTime carry a string and a timestamp. Each message writes itself through
 * WriteTo, which hands the stream to InternalWriteTo, and reads itself through MergeFrom, which
 * hands the stream to InternalMergeFrom. CalculateSize must count exactly the bytes
 * InternalWriteTo emits. Fields the parser does not recognise are kept in _unknownFields and
 * written back out, so they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions.Replies {

#region Messages

public sealed partial class Services : pb::IMessage<Services>
  , pb::IBufferMessage
{
  /// <summary>
  ///   Container for nested types declared in the Services message type.
  /// </summary>
  public static partial class Types {
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class TokenReply : pb::IMessage<TokenReply>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Holds fields read from the wire whose tags this message does not know; stays null until
      /// the parser meets one, and every null check below relies on that.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      /// <summary>Field number for the "HealthCheck" field.</summary>
      public const int HealthCheckFieldNumber = 1;

      /// <summary>Field number for the "GenerateToken" field.</summary>
      public const int GenerateTokenFieldNumber = 2;

      /// <summary>Field number for the "ValidateToken" field.</summary>
      public const int ValidateTokenFieldNumber = 3;

      /// <summary>Field number for the "RevokeToken" field.</summary>
      public const int RevokeTokenFieldNumber = 4;

      /// <summary>Field number for the "ExtendToken" field.</summary>
      public const int ExtendTokenFieldNumber = 5;

      /// <summary>Field number for the "ListTokens" field.</summary>
      public const int ListTokensFieldNumber = 6;

      /// <summary>Field number for the "GenerateOrUpdateAutomaticToken" field.</summary>
      public const int GenerateOrUpdateAutomaticTokenFieldNumber = 7;

      /// <summary>Field number for the "FindUserByHash" field.</summary>
      public const int FindUserByHashFieldNumber = 8;

      /// <summary>
      /// Holds whichever oneof member is active, typed as object; the member getters cast it back
      /// only after checking replyCase_.
      /// </summary>
      private object reply_;
      /// <summary>
      /// Names the active oneof member; every setter and ClearReply assign this together with
      /// reply_, so the two never disagree.
      /// </summary>
      private ReplyOneofCase replyCase_;
      /// <summary>Gets which field is set for the "reply" oneof.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ReplyOneofCase ReplyCase {
        // Returns None both when nothing was ever set and after null was assigned to any member
        // property.
        get { return replyCase_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearReply() {
        // Resetting both fields makes every member getter return null and stops InternalWriteTo
        // from writing any oneof field.
        replyCase_ = ReplyOneofCase.None;
        reply_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<TokenReply> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Looks the message up by its position in the parent Services descriptor's list of nested
        // types, so the index depends on declaration order in the schema.
        get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public TokenReply() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public TokenReply(TokenReply other) : this() {
        // Only the active member is cloned, through its own Clone, so the copy shares no mutable
        // payload with the source; a source in the None case matches no branch and leaves the copy
        // empty.
        switch (other.ReplyCase) {
          case ReplyOneofCase.HealthCheck:
            HealthCheck = other.HealthCheck.Clone();
            break;
          case ReplyOneofCase.GenerateToken:
            GenerateToken = other.GenerateToken.Clone();
            break;
          case ReplyOneofCase.ValidateToken:
            ValidateToken = other.ValidateToken.Clone();
            break;
          case ReplyOneofCase.RevokeToken:
            RevokeToken = other.RevokeToken.Clone();
            break;
          case ReplyOneofCase.ExtendToken:
            ExtendToken = other.ExtendToken.Clone();
            break;
          case ReplyOneofCase.ListTokens:
            ListTokens = other.ListTokens.Clone();
            break;
          case ReplyOneofCase.GenerateOrUpdateAutomaticToken:
            GenerateOrUpdateAutomaticToken = other.GenerateOrUpdateAutomaticToken.Clone();
            break;
          case ReplyOneofCase.FindUserByHash:
            FindUserByHash = other.FindUserByHash.Clone();
            break;
        }

        // Copies the preserved unknown fields as well, so the clone serialises to the same bytes
        // as the source.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public TokenReply Clone() {
        return new TokenReply(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.HealthCheck HealthCheck {
        // Reading a member that is not active returns null instead of failing a cast. Assigning
        // any value replaces whatever member was active, and assigning null clears the whole
        // oneof: with GenerateToken active, setting HealthCheck = null leaves ReplyCase None and
        // GenerateToken null as well.
        get { return replyCase_ == ReplyOneofCase.HealthCheck ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.HealthCheck) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.HealthCheck;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.GenerateToken GenerateToken {
        get { return replyCase_ == ReplyOneofCase.GenerateToken ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.GenerateToken) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GenerateToken;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.ValidateToken ValidateToken {
        get { return replyCase_ == ReplyOneofCase.ValidateToken ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.ValidateToken) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ValidateToken;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.RevokeToken RevokeToken {
        get { return replyCase_ == ReplyOneofCase.RevokeToken ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.RevokeToken) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.RevokeToken;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.ExtendToken ExtendToken {
        get { return replyCase_ == ReplyOneofCase.ExtendToken ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.ExtendToken) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ExtendToken;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.ListTokens ListTokens {
        get { return replyCase_ == ReplyOneofCase.ListTokens ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.ListTokens) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ListTokens;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.GenerateOrUpdateAutomaticToken GenerateOrUpdateAutomaticToken {
        get { return replyCase_ == ReplyOneofCase.GenerateOrUpdateAutomaticToken ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.GenerateOrUpdateAutomaticToken) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GenerateOrUpdateAutomaticToken;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.FindUserByHash FindUserByHash {
        get { return replyCase_ == ReplyOneofCase.FindUserByHash ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.TokenReply.Types.FindUserByHash) reply_ : null; }
        set {
          reply_ = value;
          replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.FindUserByHash;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        // The as cast yields null for any other type, so comparing with a non-TokenReply returns
        // false.
        return Equals(other as TokenReply);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(TokenReply other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Inactive members read as null on both sides and object.Equals(null, null) passes, so in
        // effect only the active member is compared by value.
        if (!object.Equals(HealthCheck, other.HealthCheck)) return false;
        if (!object.Equals(GenerateToken, other.GenerateToken)) return false;
        if (!object.Equals(ValidateToken, other.ValidateToken)) return false;
        if (!object.Equals(RevokeToken, other.RevokeToken)) return false;
        if (!object.Equals(ExtendToken, other.ExtendToken)) return false;
        if (!object.Equals(ListTokens, other.ListTokens)) return false;
        if (!object.Equals(GenerateOrUpdateAutomaticToken, other.GenerateOrUpdateAutomaticToken)) return false;
        if (!object.Equals(FindUserByHash, other.FindUserByHash)) return false;
        // Also requires the same active case, then compares unknown fields, so two messages with
        // identical known fields but different unknown fields are unequal.
        if (ReplyCase != other.ReplyCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        // Starts from 1 and XORs in only the active member's hash, so equal messages always give
        // equal hashes.
        int hash = 1;
        if (replyCase_ == ReplyOneofCase.HealthCheck) hash ^= HealthCheck.GetHashCode();
        if (replyCase_ == ReplyOneofCase.GenerateToken) hash ^= GenerateToken.GetHashCode();
        if (replyCase_ == ReplyOneofCase.ValidateToken) hash ^= ValidateToken.GetHashCode();
        if (replyCase_ == ReplyOneofCase.RevokeToken) hash ^= RevokeToken.GetHashCode();
        if (replyCase_ == ReplyOneofCase.ExtendToken) hash ^= ExtendToken.GetHashCode();
        if (replyCase_ == ReplyOneofCase.ListTokens) hash ^= ListTokens.GetHashCode();
        if (replyCase_ == ReplyOneofCase.GenerateOrUpdateAutomaticToken) hash ^= GenerateOrUpdateAutomaticToken.GetHashCode();
        if (replyCase_ == ReplyOneofCase.FindUserByHash) hash ^= FindUserByHash.GetHashCode();
        // Mixing in the case number separates messages whose active members hash alike but sit in
        // different oneof slots.
        hash ^= (int) replyCase_;
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        // Produces the JSON diagnostic form; the DebuggerDisplay attribute on the class shows this
        // string in the debugger.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // WriteRawMessage routes the stream into InternalWriteTo below, so all field encoding
        // lives there.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Each tag is the field number shifted left three bits ORed with wire type 2
        // (length-delimited): HealthCheck is (1 << 3) | 2 = 10, and FindUserByHash is (8 << 3) | 2
        // = 66. At most one branch matches, so only the active member is written.
        if (replyCase_ == ReplyOneofCase.HealthCheck) {
          output.WriteRawTag(10);
          output.WriteMessage(HealthCheck);
        }
        if (replyCase_ == ReplyOneofCase.GenerateToken) {
          output.WriteRawTag(18);
          output.WriteMessage(GenerateToken);
        }
        if (replyCase_ == ReplyOneofCase.ValidateToken) {
          output.WriteRawTag(26);
          output.WriteMessage(ValidateToken);
        }
        if (replyCase_ == ReplyOneofCase.RevokeToken) {
          output.WriteRawTag(34);
          output.WriteMessage(RevokeToken);
        }
        if (replyCase_ == ReplyOneofCase.ExtendToken) {
          output.WriteRawTag(42);
          output.WriteMessage(ExtendToken);
        }
        if (replyCase_ == ReplyOneofCase.ListTokens) {
          output.WriteRawTag(50);
          output.WriteMessage(ListTokens);
        }
        if (replyCase_ == ReplyOneofCase.GenerateOrUpdateAutomaticToken) {
          output.WriteRawTag(58);
          output.WriteMessage(GenerateOrUpdateAutomaticToken);
        }
        if (replyCase_ == ReplyOneofCase.FindUserByHash) {
          output.WriteRawTag(66);
          output.WriteMessage(FindUserByHash);
        }
        // Unknown fields are appended after the known ones, keeping what the parser preserved.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        // The leading 1 in each branch is the tag byte, since every tag from 10 to 66 is below 128
        // and fits one varint byte. ComputeMessageSize adds the length prefix to the body, so a
        // 3-byte HealthCheck body costs 1 + 1 + 3 = 5 bytes.
        int size = 0;
        if (replyCase_ == ReplyOneofCase.HealthCheck) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(HealthCheck);
        }
        if (replyCase_ == ReplyOneofCase.GenerateToken) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GenerateToken);
        }
        if (replyCase_ == ReplyOneofCase.ValidateToken) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ValidateToken);
        }
        if (replyCase_ == ReplyOneofCase.RevokeToken) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RevokeToken);
        }
        if (replyCase_ == ReplyOneofCase.ExtendToken) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExtendToken);
        }
        if (replyCase_ == ReplyOneofCase.ListTokens) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ListTokens);
        }
        if (replyCase_ == ReplyOneofCase.GenerateOrUpdateAutomaticToken) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GenerateOrUpdateAutomaticToken);
        }
        if (replyCase_ == ReplyOneofCase.FindUserByHash) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(FindUserByHash);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }
    }

    public sealed partial class MonitorReply : pb::IMessage<MonitorReply>
        , pb::IBufferMessage
    {
      /// <summary>
      ///   Container for nested types declared in the MonitorReply message type.
      /// </summary>
      public static partial class Types {
        public sealed partial class BackgroundEcho : pb::IMessage<BackgroundEcho>
            , pb::IBufferMessage
        {
          /// <summary>
          /// Merging null is a no-op. Otherwise, set fields of other overwrite this message's
          /// fields and unknown fields are combined.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(BackgroundEcho other) {
            if (other == null) {
              return;
            }
            // An empty World counts as unset, so it never blanks out an existing value; a
            // non-empty one replaces the current string rather than appending to it.
            if (other.World.Length != 0) {
              World = other.World;
            }
            // Combines the unknown fields of both messages instead of discarding this message's
            // own.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(pb::CodedInputStream input) {
            // ReadRawMessage routes the stream into InternalMergeFrom below.
            input.ReadRawMessage(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the enclosing length limit, which
            // ends the loop. A tag whose low three bits are 4 marks the end of a group, so parsing
            // stops there and leaves the rest to the caller.
            while ((tag = input.ReadTag()) != 0)
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            } else
              switch(tag) {
                // Any tag other than 10 is kept in _unknownFields rather than dropped, so it is
                // written back out later.
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                  break;
                // Tag 10 is field 1 with wire type 2; if the field appears twice, the later string
                // wins.
                case 10: {
                  World = input.ReadString();
                  break;
                }
              }
          }

          /// <summary>
          /// Supplies the parser with a factory that builds a fresh empty BackgroundEcho for each
          /// parse.
          /// </summary>
          private static readonly pb::MessageParser<BackgroundEcho> _parser = new pb::MessageParser<BackgroundEcho>(() => new BackgroundEcho());
        }

        /// <summary>
        /// Carries one optional CurrentTime timestamp as field 1. The field is a nested message, so
        /// null means absent and is distinct from a timestamp holding zero values. Copying,
        /// equality, hashing, writing, sizing and merging all branch on that null.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
        public sealed class GetTime : pb::IMessage<GetTime>
            , pb::IBufferMessage
        {
          /// <summary>
          /// Unknown fields read from the wire; null until the parser stores one, and every member
          /// below checks for null before using it.
          /// </summary>
          private pb::UnknownFieldSet _unknownFields;

          /// <summary>Field number for the "CurrentTime" field.</summary>
          public const int CurrentTimeFieldNumber = 1;
          /// <summary>
          /// Null means the field is absent; InternalWriteTo and CalculateSize both skip it in that
          /// case.
          /// </summary>
          private global::Google.Protobuf.WellKnownTypes.Timestamp currentTime_;

          /// <summary>
          /// Builds a fresh empty GetTime for each parse done through Parser.
          /// </summary>
          private static readonly pb::MessageParser<GetTime> _parser = new pb::MessageParser<GetTime>(() => new GetTime());

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pb::MessageParser<GetTime> Parser { get { return _parser; } }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pbr::MessageDescriptor Descriptor {
            // Looks the message up by its position in MonitorReply's list of nested types, so the
            // index follows declaration order in the schema.
            get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.MonitorReply.Descriptor.NestedTypes[11]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public GetTime() {
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public GetTime(GetTime other) : this() {
            // Clones the Timestamp so that changing the copy's time does not alter the source; a
            // null source field stays null.
            currentTime_ = other.currentTime_ != null ? other.currentTime_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public GetTime Clone() {
            return new GetTime(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public global::Google.Protobuf.WellKnownTypes.Timestamp CurrentTime {
            get { return currentTime_; }
            // The setter does no null check, so assigning null clears the field and it is then
            // neither written nor counted in the size.
            set {
              currentTime_ = value;
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override bool Equals(object other) {
            return Equals(other as GetTime);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public bool Equals(GetTime other) {
            if (ReferenceEquals(other, null)) {
              return false;
            }
            if (ReferenceEquals(other, this)) {
              return true;
            }
            // Compares timestamps by value through Timestamp.Equals, and a null field equals only
            // another null field.
            if (!object.Equals(CurrentTime, other.CurrentTime)) return false;
            return Equals(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override int GetHashCode() {
            int hash = 1;
            // Only a present timestamp contributes, matching Equals, which treats two absent
            // fields as equal.
            if (currentTime_ != null) hash ^= CurrentTime.GetHashCode();
            if (_unknownFields != null) {
              hash ^= _unknownFields.GetHashCode();
            }
            return hash;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // A present timestamp is written even if it holds all zero values: its tag byte plus a
            // zero length prefix, 2 bytes in total.
            if (currentTime_ != null) {
              output.WriteRawTag(10);
              output.WriteMessage(CurrentTime);
            }
            if (_unknownFields != null) {
              _unknownFields.WriteTo(ref output);
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public int CalculateSize() {
            int size = 0;
            // Counts 1 for tag 10 plus the prefixed timestamp size, mirroring the null check in
            // InternalWriteTo so both agree on the byte count.
            if (currentTime_ != null) {
              size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentTime);
            }
            if (_unknownFields != null) {
              size += _unknownFields.CalculateSize();
            }
            return size;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(GetTime other) {
            if (other == null) {
              return;
            }
            // Merges into the existing timestamp instead of replacing it: this {Seconds = 5, Nanos
            // = 7} merged with other {Seconds = 9, Nanos = 0} gives {Seconds = 9, Nanos = 7},
            // because the zero Nanos counts as unset.
            if (other.currentTime_ != null) {
              if (currentTime_ == null) {
                CurrentTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
              }
              CurrentTime.MergeFrom(other.CurrentTime);
            }
            // Combines unknown fields from both messages, keeping this message's own.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop; an end-group tag, with low three bits 4, stops parsing early.
            while ((tag = input.ReadTag()) != 0)
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            } else
              switch(tag) {
                default:
                  // Unrecognised tags are preserved in _unknownFields and written back out later.
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                  break;
                case 10: {
                  // If field 1 occurs more than once, each occurrence is merged into the same
                  // Timestamp rather than replacing it, the same rule MergeFrom(GetTime) follows.
                  if (currentTime_ == null) {
                    CurrentTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
                  }
                  input.ReadMessage(CurrentTime);
                  break;
                }
              }
          }

        }

      }

      /// <summary>
      /// Names the active member of MonitorReply's "reply" oneof; None (0) means nothing is set,
      /// and each other value is the field number of the member it names.
      /// </summary>
      public enum ReplyOneofCase {
        None = 0,
        HealthCheck = 1,
        SimpleEcho = 2,
        CircleEcho = 3,
        Progress = 4,
        ComplexEcho = 5,
        CheckFileUrl = 6,
        EchoScalarTypes = 7,
        EchoArrayTypes = 8,
        EchoDictsWithStringKeyTypes = 9,
        GetAccessLevel = 10,
        BackgroundEcho = 11,
        GetTime = 12,
      }
    }

  }
}

#endregion

}
#endregion Designer generated code
