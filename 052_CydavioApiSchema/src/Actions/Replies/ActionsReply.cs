/*
 * Holds a cloud drive reply as a protobuf message in which at most one of nine sub-replies is set
 * at a time, kept as a single stored object beside a case value that records which one it is.
 * Setters switch the case, getters hand back the object only when the case matches, and equality,
 * hashing, sizing, writing and merging all branch on that case. Writing emits the active member as
 * a length-delimited field numbered 1 to 9, then any unknown fields kept from parsing. Parsing
 * reads tags until input ends, replacing or merging into the active member. The nested
 * health-check message carries one boolean plus its own unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions.Replies {

#region Messages
public sealed partial class Services {
  public static partial class Types {
public sealed partial class CloudDriveReply : pb::IMessage<CloudDriveReply>
    , pb::IBufferMessage, pb::IDeepCloneable<CloudDriveReply>
{
  /// <summary>
  /// Single parser instance; its factory returns an empty reply that the parser then fills from
  /// input.
  /// </summary>
  private static readonly pb::MessageParser<CloudDriveReply> _parser = new pb::MessageParser<CloudDriveReply>(() => new CloudDriveReply());

  /// <summary>
  /// Copy constructor that deep-copies only the active sub-reply, so the copy shares no mutable
  /// sub-message with the source. When the source case is None, no branch runs and the copy stays
  /// empty apart from unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CloudDriveReply(CloudDriveReply other) : this() {
    switch (other.ReplyCase) {
      case ReplyOneofCase.HealthCheck:
        // Cloning through the setter also sets the copy's case, so the case and the stored object
        // stay in step without touching the case field directly.
        HealthCheck = other.HealthCheck.Clone();
        break;
      case ReplyOneofCase.ListEntries:
        ListEntries = other.ListEntries.Clone();
        break;
      case ReplyOneofCase.GetFileInfo:
        GetFileInfo = other.GetFileInfo.Clone();
        break;
      case ReplyOneofCase.GetDownloadUrl:
        GetDownloadUrl = other.GetDownloadUrl.Clone();
        break;
      case ReplyOneofCase.LoadFileContent:
        LoadFileContent = other.LoadFileContent.Clone();
        break;
      case ReplyOneofCase.SearchFiles:
        SearchFiles = other.SearchFiles.Clone();
        break;
      case ReplyOneofCase.PrepareUpload:
        PrepareUpload = other.PrepareUpload.Clone();
        break;
      case ReplyOneofCase.CompleteUpload:
        CompleteUpload = other.CompleteUpload.Clone();
        break;
      case ReplyOneofCase.DeleteEntry:
        DeleteEntry = other.DeleteEntry.Clone();
        break;
    }

    // Unknown fields are cloned rather than shared, so later merges into either message do not
    // show up in the other.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CloudDriveReply Clone() {
    // Deep copy through the copy constructor; see there for how only the active sub-reply is
    // copied.
    return new CloudDriveReply(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.HealthCheck HealthCheck {
    // Returns null unless this member is the active one, even when another member is stored, so
    // callers can test for null instead of checking ReplyCase first.
    get { return replyCase_ == ReplyOneofCase.HealthCheck ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.HealthCheck) reply_ : null; }
    set {
      // Assigning replaces whatever member was stored before, because all nine members share one
      // slot. For example, setting ListEntries while HealthCheck is active drops the health check.
      reply_ = value;
      // Assigning null clears the case to None rather than leaving a case whose getter would
      // return null.
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.HealthCheck;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.ListEntries ListEntries {
    // Same pattern as HealthCheck: the value is visible only while ListEntries is the active case.
    get { return replyCase_ == ReplyOneofCase.ListEntries ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.ListEntries) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ListEntries;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetFileInfo GetFileInfo {
    get { return replyCase_ == ReplyOneofCase.GetFileInfo ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetFileInfo) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetFileInfo;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetDownloadUrl GetDownloadUrl {
    get { return replyCase_ == ReplyOneofCase.GetDownloadUrl ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetDownloadUrl) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetDownloadUrl;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.LoadFileContent LoadFileContent {
    get { return replyCase_ == ReplyOneofCase.LoadFileContent ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.LoadFileContent) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.LoadFileContent;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.SearchFiles SearchFiles {
    get { return replyCase_ == ReplyOneofCase.SearchFiles ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.SearchFiles) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.SearchFiles;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.PrepareUpload PrepareUpload {
    get { return replyCase_ == ReplyOneofCase.PrepareUpload ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.PrepareUpload) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.PrepareUpload;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.CompleteUpload CompleteUpload {
    get { return replyCase_ == ReplyOneofCase.CompleteUpload ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.CompleteUpload) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.CompleteUpload;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.DeleteEntry DeleteEntry {
    get { return replyCase_ == ReplyOneofCase.DeleteEntry ? (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.DeleteEntry) reply_ : null; }
    set {
      reply_ = value;
      replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.DeleteEntry;
    }
  }

  /// <summary>
  /// Reports which sub-reply is stored, or None when none is; every switch and branch in this class
  /// keys on this value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ReplyOneofCase ReplyCase {
    get { return replyCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearReply() {
    // Clears both the case and the stored object, so no stale reference stays reachable after
    // clearing.
    replyCase_ = ReplyOneofCase.None;
    reply_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // An object of another type makes the cast yield null, which the typed overload answers with
    // false.
    return Equals(other as CloudDriveReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CloudDriveReply other) {
    // A null argument is never equal, even to an empty message.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same instance is equal to itself without comparing any members.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Inactive members read as null on both sides and compare equal, so in effect only the active
    // members decide the result.
    if (!object.Equals(HealthCheck, other.HealthCheck)) return false;
    if (!object.Equals(ListEntries, other.ListEntries)) return false;
    if (!object.Equals(GetFileInfo, other.GetFileInfo)) return false;
    if (!object.Equals(GetDownloadUrl, other.GetDownloadUrl)) return false;
    if (!object.Equals(LoadFileContent, other.LoadFileContent)) return false;
    if (!object.Equals(SearchFiles, other.SearchFiles)) return false;
    if (!object.Equals(PrepareUpload, other.PrepareUpload)) return false;
    if (!object.Equals(CompleteUpload, other.CompleteUpload)) return false;
    if (!object.Equals(DeleteEntry, other.DeleteEntry)) return false;
    // Checks the case as well, which matters when both messages have no active member but
    // different case values could otherwise slip through.
    if (ReplyCase != other.ReplyCase) return false;
    // Unknown fields count toward equality, so two replies that differ only in unrecognized input
    // are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and mixes in only the active member, the case number and the unknown
    // fields, which matches the members that Equals compares.
    int hash = 1;
    // The member's hash is taken only when its case is active, so a null inactive member is never
    // dereferenced.
    if (replyCase_ == ReplyOneofCase.HealthCheck) hash ^= HealthCheck.GetHashCode();
    if (replyCase_ == ReplyOneofCase.ListEntries) hash ^= ListEntries.GetHashCode();
    if (replyCase_ == ReplyOneofCase.GetFileInfo) hash ^= GetFileInfo.GetHashCode();
    if (replyCase_ == ReplyOneofCase.GetDownloadUrl) hash ^= GetDownloadUrl.GetHashCode();
    if (replyCase_ == ReplyOneofCase.LoadFileContent) hash ^= LoadFileContent.GetHashCode();
    if (replyCase_ == ReplyOneofCase.SearchFiles) hash ^= SearchFiles.GetHashCode();
    if (replyCase_ == ReplyOneofCase.PrepareUpload) hash ^= PrepareUpload.GetHashCode();
    if (replyCase_ == ReplyOneofCase.CompleteUpload) hash ^= CompleteUpload.GetHashCode();
    if (replyCase_ == ReplyOneofCase.DeleteEntry) hash ^= DeleteEntry.GetHashCode();
    // Mixing in the case number separates replies whose active members hash alike but sit in
    // different cases.
    hash ^= (int) replyCase_;
    // Unknown fields stay null until something is read or merged into them, so they are hashed
    // only when present.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces a JSON-style diagnostic text of the message, meant for logs and debugging rather
    // than for parsing back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands this message to the stream, which writes it through the buffer-based InternalWriteTo
    // below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left three bits with wire type 2 (length-delimited) in
    // the low bits. For example, field 1 gives (1 << 3) | 2 = 10, and field 9 gives (9 << 3) | 2 =
    // 74.
    if (replyCase_ == ReplyOneofCase.HealthCheck) {
      // The tag is written before the member, and WriteMessage then writes the member's length
      // prefix and its body.
      output.WriteRawTag(10);
      output.WriteMessage(HealthCheck);
    }
    if (replyCase_ == ReplyOneofCase.ListEntries) {
      // Field 2: (2 << 3) | 2 = 18. At most one of these blocks runs, because only one case can be
      // active.
      output.WriteRawTag(18);
      output.WriteMessage(ListEntries);
    }
    if (replyCase_ == ReplyOneofCase.GetFileInfo) {
      output.WriteRawTag(26);
      output.WriteMessage(GetFileInfo);
    }
    if (replyCase_ == ReplyOneofCase.GetDownloadUrl) {
      output.WriteRawTag(34);
      output.WriteMessage(GetDownloadUrl);
    }
    if (replyCase_ == ReplyOneofCase.LoadFileContent) {
      output.WriteRawTag(42);
      output.WriteMessage(LoadFileContent);
    }
    if (replyCase_ == ReplyOneofCase.SearchFiles) {
      output.WriteRawTag(50);
      output.WriteMessage(SearchFiles);
    }
    if (replyCase_ == ReplyOneofCase.PrepareUpload) {
      output.WriteRawTag(58);
      output.WriteMessage(PrepareUpload);
    }
    if (replyCase_ == ReplyOneofCase.CompleteUpload) {
      output.WriteRawTag(66);
      output.WriteMessage(CompleteUpload);
    }
    if (replyCase_ == ReplyOneofCase.DeleteEntry) {
      // Field 9 is the last declared sub-reply; its tag is 74.
      output.WriteRawTag(74);
      output.WriteMessage(DeleteEntry);
    }
    // Unknown fields go out after the known ones, so data read from a newer schema is passed
    // through unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // The total must match exactly what InternalWriteTo writes, since the size is used to frame
    // this message inside a parent.
    int size = 0;
    if (replyCase_ == ReplyOneofCase.HealthCheck) {
      // The 1 is the tag byte, since every tag here is below 128 and fits in one varint byte.
      // ComputeMessageSize adds the length prefix and the body; for example, a 3-byte body gives 1
      // + 3 = 4, so the field costs 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HealthCheck);
    }
    if (replyCase_ == ReplyOneofCase.ListEntries) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ListEntries);
    }
    if (replyCase_ == ReplyOneofCase.GetFileInfo) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetFileInfo);
    }
    if (replyCase_ == ReplyOneofCase.GetDownloadUrl) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetDownloadUrl);
    }
    if (replyCase_ == ReplyOneofCase.LoadFileContent) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoadFileContent);
    }
    if (replyCase_ == ReplyOneofCase.SearchFiles) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SearchFiles);
    }
    if (replyCase_ == ReplyOneofCase.PrepareUpload) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrepareUpload);
    }
    if (replyCase_ == ReplyOneofCase.CompleteUpload) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompleteUpload);
    }
    if (replyCase_ == ReplyOneofCase.DeleteEntry) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteEntry);
    }
    // Unknown fields add their own encoded size, which already includes their tags.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CloudDriveReply other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    // Only the other message's active member is merged. When the other reply has no active member,
    // only its unknown fields are taken.
    switch (other.ReplyCase) {
      case ReplyOneofCase.HealthCheck:
        // The getter returns null when a different member is active. A new instance is then
        // created, and the setter switches the case, dropping the previous member. When the same
        // member is already active, its fields are merged into it instead.
        if (HealthCheck == null) {
          HealthCheck = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.HealthCheck();
        }
        // Merges field by field into this message's own instance, so the other message's sub-reply
        // is not stored here by reference.
        HealthCheck.MergeFrom(other.HealthCheck);
        break;
      case ReplyOneofCase.ListEntries:
        if (ListEntries == null) {
          ListEntries = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.ListEntries();
        }
        ListEntries.MergeFrom(other.ListEntries);
        break;
      case ReplyOneofCase.GetFileInfo:
        if (GetFileInfo == null) {
          GetFileInfo = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetFileInfo();
        }
        GetFileInfo.MergeFrom(other.GetFileInfo);
        break;
      case ReplyOneofCase.GetDownloadUrl:
        if (GetDownloadUrl == null) {
          GetDownloadUrl = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetDownloadUrl();
        }
        GetDownloadUrl.MergeFrom(other.GetDownloadUrl);
        break;
      case ReplyOneofCase.LoadFileContent:
        if (LoadFileContent == null) {
          LoadFileContent = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.LoadFileContent();
        }
        LoadFileContent.MergeFrom(other.LoadFileContent);
        break;
      case ReplyOneofCase.SearchFiles:
        if (SearchFiles == null) {
          SearchFiles = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.SearchFiles();
        }
        SearchFiles.MergeFrom(other.SearchFiles);
        break;
      case ReplyOneofCase.PrepareUpload:
        if (PrepareUpload == null) {
          PrepareUpload = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.PrepareUpload();
        }
        PrepareUpload.MergeFrom(other.PrepareUpload);
        break;
      case ReplyOneofCase.CompleteUpload:
        if (CompleteUpload == null) {
          CompleteUpload = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.CompleteUpload();
        }
        CompleteUpload.MergeFrom(other.CompleteUpload);
        break;
      case ReplyOneofCase.DeleteEntry:
        if (DeleteEntry == null) {
          DeleteEntry = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.DeleteEntry();
        }
        DeleteEntry.MergeFrom(other.DeleteEntry);
        break;
    }

    // Unknown fields from both messages are combined, and the result may stay null if neither has
    // any.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Starts parsing through the buffer-based InternalMergeFrom below, merging into the existing
    // content rather than resetting it first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A tag of 0 marks the end of input; reading stops there.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group; returning here hands control back to the enclosing group's
      // reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Tags not listed below, including fields from newer schemas, are kept as unknown fields
          // so they survive a write-back.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Field 1, wire type 2: a length-delimited HealthCheck.
        case 10: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.HealthCheck subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.HealthCheck();
          // When HealthCheck is already active, its content is copied into the new builder first,
          // so repeated occurrences on the wire merge rather than replace. If another member was
          // active, it is discarded once the setter runs.
          if (replyCase_ == ReplyOneofCase.HealthCheck) {
            subBuilder.MergeFrom(HealthCheck);
          }
          // Reads the length prefix and then exactly that many bytes into the builder.
          input.ReadMessage(subBuilder);
          // Assigning through the setter makes HealthCheck the active case, so of several
          // different members on the wire, the last one read wins.
          HealthCheck = subBuilder;
          break;
        }
        // Field 2; like every case here, it reuses the existing member only when it is already the
        // active one.
        case 18: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.ListEntries subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.ListEntries();
          if (replyCase_ == ReplyOneofCase.ListEntries) {
            subBuilder.MergeFrom(ListEntries);
          }
          input.ReadMessage(subBuilder);
          ListEntries = subBuilder;
          break;
        }
        case 26: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetFileInfo subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetFileInfo();
          if (replyCase_ == ReplyOneofCase.GetFileInfo) {
            subBuilder.MergeFrom(GetFileInfo);
          }
          input.ReadMessage(subBuilder);
          GetFileInfo = subBuilder;
          break;
        }
        case 34: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetDownloadUrl subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.GetDownloadUrl();
          if (replyCase_ == ReplyOneofCase.GetDownloadUrl) {
            subBuilder.MergeFrom(GetDownloadUrl);
          }
          input.ReadMessage(subBuilder);
          GetDownloadUrl = subBuilder;
          break;
        }
        case 42: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.LoadFileContent subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.LoadFileContent();
          if (replyCase_ == ReplyOneofCase.LoadFileContent) {
            subBuilder.MergeFrom(LoadFileContent);
          }
          input.ReadMessage(subBuilder);
          LoadFileContent = subBuilder;
          break;
        }
        case 50: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.SearchFiles subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.SearchFiles();
          if (replyCase_ == ReplyOneofCase.SearchFiles) {
            subBuilder.MergeFrom(SearchFiles);
          }
          input.ReadMessage(subBuilder);
          SearchFiles = subBuilder;
          break;
        }
        case 58: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.PrepareUpload subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.PrepareUpload();
          if (replyCase_ == ReplyOneofCase.PrepareUpload) {
            subBuilder.MergeFrom(PrepareUpload);
          }
          input.ReadMessage(subBuilder);
          PrepareUpload = subBuilder;
          break;
        }
        case 66: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.CompleteUpload subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.CompleteUpload();
          if (replyCase_ == ReplyOneofCase.CompleteUpload) {
            subBuilder.MergeFrom(CompleteUpload);
          }
          input.ReadMessage(subBuilder);
          CompleteUpload = subBuilder;
          break;
        }
        // Field 9, tag 74, is the last recognized sub-reply; anything else goes to the default
        // branch.
        case 74: {
          global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.DeleteEntry subBuilder = new global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Types.DeleteEntry();
          if (replyCase_ == ReplyOneofCase.DeleteEntry) {
            subBuilder.MergeFrom(DeleteEntry);
          }
          input.ReadMessage(subBuilder);
          DeleteEntry = subBuilder;
          break;
        }
      }
    }
  }

  /// <summary>Container for nested types declared in the CloudDriveReply message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class Types {
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed partial class HealthCheck : pb::IMessage<HealthCheck>
        , pb::IBufferMessage, pb::IDeepCloneable<HealthCheck>
    {
      /// <summary>
      /// Stays null until parsing or merging meets an unrecognized field.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<HealthCheck> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // The index 0 means this message is the first nested type declared in CloudDriveReply;
        // reordering the nested types in the schema changes which descriptor this returns.
        get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.CloudDriveReply.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public HealthCheck() {
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public HealthCheck(HealthCheck other) : this() {
        // A bool is a value, so copying the field is already a full copy; only the unknown fields
        // need cloning.
        healthy_ = other.healthy_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public HealthCheck Clone() {
        return new HealthCheck(this);
      }

      /// <summary>Field number for the "healthy" field.</summary>
      public const int HealthyFieldNumber = 1;
      /// <summary>
      /// Defaults to false.
      /// </summary>
      private bool healthy_;
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Healthy {
        get { return healthy_; }
        set {
          healthy_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as HealthCheck);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(HealthCheck other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares the flag first, then the unknown fields.
        if (Healthy != other.Healthy) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // A false flag adds nothing to the hash, so a default message hashes the same as one with
        // no fields set.
        if (Healthy != false) hash ^= Healthy.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        // Same diagnostic JSON-style text as the outer reply uses.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }
    }

  }
}
  }
}

#endregion

}

#endregion
