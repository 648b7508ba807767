/*
 * Defines the protobuf message for a reply to an action, plus its nested SourceInfo message, with
 * deep copy, equality, hashing, size calculation, binary writing and parsing. Scalar fields such
 * as ids, progress, remaining seconds, the completion flag and the status text live in their own
 * fields. At most one service-specific reply is held in the shared service_ object, and
 * serviceCase_ records which typed property may read it. Writing runs from WriteTo into
 * InternalWriteTo, and CalculateSize must count exactly the bytes that method emits, skipping the
 * same default values. Parsing runs from MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * dispatches on each wire tag and keeps unrecognised fields in _unknownFields so they are written
 * back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common {

  #region Messages
  /// <summary>
  /// Reply message for an Action initiated by the system, by a client or other source
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ActionReply : pb::IMessage<ActionReply>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory creates a fresh, empty ActionReply for every parse, so parsed
    /// messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<ActionReply> _parser = new pb::MessageParser<ActionReply>(() => new ActionReply());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is parsed or merged in; when set, it takes
    /// part in equality, hashing, size calculation and writing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ActionReply> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves this message's descriptor as entry 1 of the message types listed by
      // ActionsReflection, so the entries there must keep that order.
      get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionReply() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionReply(ActionReply other) : this() {
      // Strings and value types are assigned directly; strings are immutable in .NET, so sharing
      // the reference between copies is harmless.
      replyId_ = other.replyId_;
      actionIdentifier_ = other.actionIdentifier_;
      progressPercent_ = other.progressPercent_;
      estimatedRemainingSeconds_ = other.estimatedRemainingSeconds_;
      complete_ = other.complete_;
      statusMessage_ = other.statusMessage_;
      // Message-typed fields are cloned rather than shared, so changing a nested message on the
      // copy leaves the original untouched; a null field stays null.
      exceptionInfo_ = other.exceptionInfo_ != null ? other.exceptionInfo_.Clone() : null;
      sourceInfo_ = other.sourceInfo_ != null ? other.sourceInfo_.Clone() : null;
      // Only the active oneof member is cloned, through its typed setter, which also sets
      // serviceCase_; if the source case is None, nothing is assigned and the copy keeps None.
      switch (other.ServiceCase) {
        case ServiceOneofCase.Core:
          Core = other.Core.Clone();
          break;
        case ServiceOneofCase.License:
          License = other.License.Clone();
          break;
        case ServiceOneofCase.Aspose:
          Aspose = other.Aspose.Clone();
          break;
        case ServiceOneofCase.Text:
          Text = other.Text.Clone();
          break;
        case ServiceOneofCase.TextAnalysis:
          TextAnalysis = other.TextAnalysis.Clone();
          break;
        case ServiceOneofCase.ImportExport:
          ImportExport = other.ImportExport.Clone();
          break;
        case ServiceOneofCase.ShareCloud:
          ShareCloud = other.ShareCloud.Clone();
          break;
        case ServiceOneofCase.NetworkEditor:
          NetworkEditor = other.NetworkEditor.Clone();
          break;
      }

      // Unknown fields are cloned as well, so a copy writes the same extra bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionReply Clone() {
      // Returns a deep copy made by the copy constructor above.
      return new ActionReply(this);
    }

    /// <summary>Field number for the "reply_id" field.</summary>
    public const int ReplyIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, not null, so an absent field reads as "" and every Length check
    /// in this class is safe.
    /// </summary>
    private string replyId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ReplyId {
      get { return replyId_; }
      set {
        // Assigning null throws ArgumentNullException instead of storing it; to clear the field,
        // assign "".
        replyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "action_identifier" field.</summary>
    public const int ActionIdentifierFieldNumber = 2;
    private string actionIdentifier_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ActionIdentifier {
      get { return actionIdentifier_; }
      set {
        actionIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "progress_percent" field.</summary>
    public const int ProgressPercentFieldNumber = 3;
    /// <summary>
    /// Zero is the default value: it is neither written to the wire nor added to the hash.
    /// </summary>
    private float progressPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float ProgressPercent {
      get { return progressPercent_; }
      set {
        progressPercent_ = value;
      }
    }

    /// <summary>Field number for the "estimated_remaining_seconds" field.</summary>
    public const int EstimatedRemainingSecondsFieldNumber = 4;
    /// <summary>
    /// Unsigned, so a negative remaining time cannot be represented; zero counts as unset and is
    /// not written.
    /// </summary>
    private uint estimatedRemainingSeconds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint EstimatedRemainingSeconds {
      get { return estimatedRemainingSeconds_; }
      set {
        estimatedRemainingSeconds_ = value;
      }
    }

    /// <summary>Field number for the "complete" field.</summary>
    public const int CompleteFieldNumber = 5;
    /// <summary>
    /// False is the default and is not written, so a reader cannot tell an explicit false from an
    /// absent field.
    /// </summary>
    private bool complete_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Complete {
      get { return complete_; }
      set {
        complete_ = value;
      }
    }

    /// <summary>Field number for the "status_message" field.</summary>
    public const int StatusMessageFieldNumber = 6;
    /// <summary>
    /// Same null rule as the other strings: the setter rejects null and an empty string means
    /// unset.
    /// </summary>
    private string statusMessage_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StatusMessage {
      get { return statusMessage_; }
      set {
        statusMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "exception_info" field.</summary>
    public const int ExceptionInfoFieldNumber = 7;
    /// <summary>
    /// Unlike the string fields, this field accepts null, and null means the nested message is
    /// absent and will not be written.
    /// </summary>
    private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ExceptionInfo exceptionInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ExceptionInfo ExceptionInfo {
      get { return exceptionInfo_; }
      set {
        exceptionInfo_ = value;
      }
    }

    /// <summary>Field number for the "source_info" field.</summary>
    public const int SourceInfoFieldNumber = 8;
    /// <summary>
    /// Nested SourceInfo message declared further down; null means absent.
    /// </summary>
    private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo sourceInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo SourceInfo {
      get { return sourceInfo_; }
      set {
        sourceInfo_ = value;
      }
    }

    /// <summary>Field number for the "core" field.</summary>
    public const int CoreFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply Core {
      // Returns the stored object only when the active case is Core, so reading the wrong member
      // gives null and never a failed cast.
      get { return serviceCase_ == ServiceOneofCase.Core ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply) service_ : null; }
      set {
        // Assigning replaces whatever member the oneof held before; assigning null resets the case
        // to None. Example: after License = x and then Core = y, License reads null and
        // ServiceCase is Core.
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.Core;
      }
    }

    /// <summary>Field number for the "license" field.</summary>
    public const int LicenseFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply License {
      // Same pattern as Core: non-null only while the case is License.
      get { return serviceCase_ == ServiceOneofCase.License ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply) service_ : null; }
      set {
        // Setting this member replaces any other active member of the oneof.
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.License;
      }
    }

    /// <summary>Field number for the "aspose" field.</summary>
    public const int AsposeFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeReply Aspose {
      // Non-null only while the case is Aspose.
      get { return serviceCase_ == ServiceOneofCase.Aspose ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeReply) service_ : null; }
      set {
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.Aspose;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply Text {
      // Non-null only while the case is Text.
      get { return serviceCase_ == ServiceOneofCase.Text ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply) service_ : null; }
      set {
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.Text;
      }
    }

    /// <summary>Field number for the "text_analysis" field.</summary>
    public const int TextAnalysisFieldNumber = 13;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply TextAnalysis {
      // Non-null only while the case is TextAnalysis.
      get { return serviceCase_ == ServiceOneofCase.TextAnalysis ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply) service_ : null; }
      set {
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.TextAnalysis;
      }
    }

    /// <summary>Field number for the "import_export" field.</summary>
    public const int ImportExportFieldNumber = 14;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply ImportExport {
      // Non-null only while the case is ImportExport.
      get { return serviceCase_ == ServiceOneofCase.ImportExport ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply) service_ : null; }
      set {
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.ImportExport;
      }
    }

    /// <summary>Field number for the "share_cloud" field.</summary>
    public const int ShareCloudFieldNumber = 15;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudReply ShareCloud {
      // Non-null only while the case is ShareCloud.
      get { return serviceCase_ == ServiceOneofCase.ShareCloud ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudReply) service_ : null; }
      set {
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.ShareCloud;
      }
    }

    /// <summary>Field number for the "network_editor" field.</summary>
    public const int NetworkEditorFieldNumber = 16;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReply NetworkEditor {
      // Non-null only while the case is NetworkEditor, the one member whose field number needs a
      // two-byte tag.
      get { return serviceCase_ == ServiceOneofCase.NetworkEditor ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReply) service_ : null; }
      set {
        service_ = value;
        serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.NetworkEditor;
      }
    }

    /// <summary>
    /// Single storage slot for the oneof; its runtime type always matches serviceCase_ because only
    /// the typed setters and ClearService write it.
    /// </summary>
    private object service_;
    /// <summary>Enum of possible cases for the "service" oneof.</summary>
    public enum ServiceOneofCase {
      /// <summary>
      /// Each case value equals its field number (9 to 16), and None is 0, meaning no member is
      /// set.
      /// </summary>
      None = 0,
      Core = 9,
      License = 10,
      Aspose = 11,
      Text = 12,
      TextAnalysis = 13,
      ImportExport = 14,
      ShareCloud = 15,
      NetworkEditor = 16,
    }
    /// <summary>
    /// Starts as None, so a new message has no service reply.
    /// </summary>
    private ServiceOneofCase serviceCase_ = ServiceOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ServiceOneofCase ServiceCase {
      // Read-only; it changes only through the member setters and ClearService.
      get { return serviceCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearService() {
      // Resets both halves of the oneof together, so no stale object stays behind for a later
      // getter.
      serviceCase_ = ServiceOneofCase.None;
      service_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-ActionReply argument becomes null through the as cast and so compares unequal.
      return Equals(other as ActionReply);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ActionReply other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, returning at the first difference.
      if (ReplyId != other.ReplyId) return false;
      if (ActionIdentifier != other.ActionIdentifier) return false;
      // Compares float bit patterns instead of using ==, so two NaNs with the same bits are equal,
      // while 0.0 and -0.0 differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(ProgressPercent, other.ProgressPercent)) return false;
      if (EstimatedRemainingSeconds != other.EstimatedRemainingSeconds) return false;
      if (Complete != other.Complete) return false;
      if (StatusMessage != other.StatusMessage) return false;
      // object.Equals handles null on either side and otherwise uses the nested message's own
      // Equals.
      if (!object.Equals(ExceptionInfo, other.ExceptionInfo)) return false;
      if (!object.Equals(SourceInfo, other.SourceInfo)) return false;
      // The getters of inactive members return null, so comparing all eight properties only
      // compares the one member each side actually holds.
      if (!object.Equals(Core, other.Core)) return false;
      if (!object.Equals(License, other.License)) return false;
      if (!object.Equals(Aspose, other.Aspose)) return false;
      if (!object.Equals(Text, other.Text)) return false;
      if (!object.Equals(TextAnalysis, other.TextAnalysis)) return false;
      if (!object.Equals(ImportExport, other.ImportExport)) return false;
      if (!object.Equals(ShareCloud, other.ShareCloud)) return false;
      if (!object.Equals(NetworkEditor, other.NetworkEditor)) return false;
      // Also compares the case itself, so two messages holding different members never compare
      // equal.
      if (ServiceCase != other.ServiceCase) return false;
      // Unknown fields count too: two messages that differ only in unrecognised input are not
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that hold non-default values, so equal messages always
      // produce the same hash.
      int hash = 1;
      if (ReplyId.Length != 0) hash ^= ReplyId.GetHashCode();
      if (ActionIdentifier.Length != 0) hash ^= ActionIdentifier.GetHashCode();
      // Hashes the float's bits, matching the bitwise comparison in Equals.
      if (ProgressPercent != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(ProgressPercent);
      if (EstimatedRemainingSeconds != 0) hash ^= EstimatedRemainingSeconds.GetHashCode();
      if (Complete != false) hash ^= Complete.GetHashCode();
      if (StatusMessage.Length != 0) hash ^= StatusMessage.GetHashCode();
      if (exceptionInfo_ != null) hash ^= ExceptionInfo.GetHashCode();
      if (sourceInfo_ != null) hash ^= SourceInfo.GetHashCode();
      // At most one of these eight checks fires, because serviceCase_ holds a single value.
      if (serviceCase_ == ServiceOneofCase.Core) hash ^= Core.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.License) hash ^= License.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.Aspose) hash ^= Aspose.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.Text) hash ^= Text.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.TextAnalysis) hash ^= TextAnalysis.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.ImportExport) hash ^= ImportExport.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.ShareCloud) hash ^= ShareCloud.GetHashCode();
      if (serviceCase_ == ServiceOneofCase.NetworkEditor) hash ^= NetworkEditor.GetHashCode();
      // Mixes in the case number as well, for example 9 for Core and 0 for None.
      hash ^= (int) serviceCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON; the DebuggerDisplay attribute on the class shows
      // this string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage goes through the buffer path and ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, each skipped when it holds its default (empty
      // string, zero, false or null). Tag 10 is field 1 shifted left by three bits, ORed with wire
      // type 2 (length-delimited): 1*8+2 = 10.
      if (ReplyId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ReplyId);
      }
      if (ActionIdentifier.Length != 0) {
        // Tag 18 = field 2 * 8 + wire type 2.
        output.WriteRawTag(18);
        output.WriteString(ActionIdentifier);
      }
      if (ProgressPercent != 0F) {
        // Tag 29 = field 3 * 8 + wire type 5, a fixed 32-bit value, which is how a float is
        // encoded.
        output.WriteRawTag(29);
        output.WriteFloat(ProgressPercent);
      }
      if (EstimatedRemainingSeconds != 0) {
        // Tag 32 = field 4 * 8 + wire type 0 (varint).
        output.WriteRawTag(32);
        output.WriteUInt32(EstimatedRemainingSeconds);
      }
      if (Complete != false) {
        // Tag 40 = field 5 * 8 + wire type 0; a bool is written as a one-byte varint.
        output.WriteRawTag(40);
        output.WriteBool(Complete);
      }
      if (StatusMessage.Length != 0) {
        // Tag 50 = field 6 * 8 + wire type 2.
        output.WriteRawTag(50);
        output.WriteString(StatusMessage);
      }
      if (exceptionInfo_ != null) {
        // Tag 58 = field 7 * 8 + 2; the nested message is written with a length prefix followed by
        // its own bytes.
        output.WriteRawTag(58);
        output.WriteMessage(ExceptionInfo);
      }
      if (sourceInfo_ != null) {
        // Tag 66 = field 8 * 8 + 2.
        output.WriteRawTag(66);
        output.WriteMessage(SourceInfo);
      }
      // Only the block that matches serviceCase_ runs, so at most one service reply reaches the
      // output.
      if (serviceCase_ == ServiceOneofCase.Core) {
        // Tag 74 = field 9 * 8 + 2; fields 10 to 15 follow the same formula, giving 82, 90, 98,
        // 106, 114 and 122.
        output.WriteRawTag(74);
        output.WriteMessage(Core);
      }
      if (serviceCase_ == ServiceOneofCase.License) {
        output.WriteRawTag(82);
        output.WriteMessage(License);
      }
      if (serviceCase_ == ServiceOneofCase.Aspose) {
        output.WriteRawTag(90);
        output.WriteMessage(Aspose);
      }
      if (serviceCase_ == ServiceOneofCase.Text) {
        output.WriteRawTag(98);
        output.WriteMessage(Text);
      }
      if (serviceCase_ == ServiceOneofCase.TextAnalysis) {
        output.WriteRawTag(106);
        output.WriteMessage(TextAnalysis);
      }
      if (serviceCase_ == ServiceOneofCase.ImportExport) {
        output.WriteRawTag(114);
        output.WriteMessage(ImportExport);
      }
      if (serviceCase_ == ServiceOneofCase.ShareCloud) {
        output.WriteRawTag(122);
        output.WriteMessage(ShareCloud);
      }
      if (serviceCase_ == ServiceOneofCase.NetworkEditor) {
        // Field 16 gives tag 16*8+2 = 130, which is above 127 and so takes two varint bytes: 130 =
        // 1*128 + 2, written as (2 | 0x80) = 130 and then 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(NetworkEditor);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must mirror InternalWriteTo exactly, with the same default checks, because the result is
      // used as the byte count for length prefixes and buffers.
      int size = 0;
      if (ReplyId.Length != 0) {
        // One tag byte, plus the length prefix and the UTF-8 bytes that ComputeStringSize counts.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReplyId);
      }
      if (ActionIdentifier.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ActionIdentifier);
      }
      if (ProgressPercent != 0F) {
        // One tag byte plus four bytes for the fixed 32-bit float.
        size += 1 + 4;
      }
      if (EstimatedRemainingSeconds != 0) {
        // The varint length depends on the value: 1 byte for values below 128 and up to 5 bytes
        // for large uints.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EstimatedRemainingSeconds);
      }
      if (Complete != false) {
        // One tag byte plus one byte for the bool's varint.
        size += 1 + 1;
      }
      if (StatusMessage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusMessage);
      }
      if (exceptionInfo_ != null) {
        // ComputeMessageSize covers the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExceptionInfo);
      }
      if (sourceInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SourceInfo);
      }
      if (serviceCase_ == ServiceOneofCase.Core) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Core);
      }
      if (serviceCase_ == ServiceOneofCase.License) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(License);
      }
      if (serviceCase_ == ServiceOneofCase.Aspose) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Aspose);
      }
      if (serviceCase_ == ServiceOneofCase.Text) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Text);
      }
      if (serviceCase_ == ServiceOneofCase.TextAnalysis) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextAnalysis);
      }
      if (serviceCase_ == ServiceOneofCase.ImportExport) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportExport);
      }
      if (serviceCase_ == ServiceOneofCase.ShareCloud) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShareCloud);
      }
      if (serviceCase_ == ServiceOneofCase.NetworkEditor) {
        // Two bytes of tag instead of one, matching the two-byte tag written for field 16.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NetworkEditor);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ActionReply other) {
      // A null source is ignored and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Scalars are copied only when the source holds a non-default value, so a merge can never
      // reset a field. Example: this ReplyId "a" merged with a source ReplyId "" keeps "a".
      if (other.ReplyId.Length != 0) {
        ReplyId = other.ReplyId;
      }
      if (other.ActionIdentifier.Length != 0) {
        ActionIdentifier = other.ActionIdentifier;
      }
      if (other.ProgressPercent != 0F) {
        ProgressPercent = other.ProgressPercent;
      }
      if (other.EstimatedRemainingSeconds != 0) {
        EstimatedRemainingSeconds = other.EstimatedRemainingSeconds;
      }
      if (other.Complete != false) {
        Complete = other.Complete;
      }
      if (other.StatusMessage.Length != 0) {
        StatusMessage = other.StatusMessage;
      }
      // Nested messages are merged field by field rather than replaced; an empty instance is
      // created first when this side has none.
      if (other.exceptionInfo_ != null) {
        if (exceptionInfo_ == null) {
          ExceptionInfo = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ExceptionInfo();
        }
        ExceptionInfo.MergeFrom(other.ExceptionInfo);
      }
      if (other.sourceInfo_ != null) {
        if (sourceInfo_ == null) {
          SourceInfo = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo();
        }
        SourceInfo.MergeFrom(other.SourceInfo);
      }
      // When the source holds a member, it is merged into the same member here. If this message
      // holds another member, for example License while the source holds Core, the Core getter
      // returns null, so a new CoreReply is assigned, which replaces License.
      switch (other.ServiceCase) {
        case ServiceOneofCase.Core:
          if (Core == null) {
            Core = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply();
          }
          Core.MergeFrom(other.Core);
          break;
        case ServiceOneofCase.License:
          if (License == null) {
            License = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply();
          }
          License.MergeFrom(other.License);
          break;
        case ServiceOneofCase.Aspose:
          if (Aspose == null) {
            Aspose = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeReply();
          }
          Aspose.MergeFrom(other.Aspose);
          break;
        case ServiceOneofCase.Text:
          if (Text == null) {
            Text = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply();
          }
          Text.MergeFrom(other.Text);
          break;
        case ServiceOneofCase.TextAnalysis:
          if (TextAnalysis == null) {
            TextAnalysis = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply();
          }
          TextAnalysis.MergeFrom(other.TextAnalysis);
          break;
        case ServiceOneofCase.ImportExport:
          if (ImportExport == null) {
            ImportExport = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply();
          }
          ImportExport.MergeFrom(other.ImportExport);
          break;
        case ServiceOneofCase.ShareCloud:
          if (ShareCloud == null) {
            ShareCloud = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudReply();
          }
          ShareCloud.MergeFrom(other.ShareCloud);
          break;
        case ServiceOneofCase.NetworkEditor:
          if (NetworkEditor == null) {
            NetworkEditor = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReply();
          }
          NetworkEditor.MergeFrom(other.NetworkEditor);
          break;
      }

      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below; fields already set on this instance remain
      // unless the input overwrites them.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands control back to whoever is
      // reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case is stored, not dropped. This includes a known field number
            // sent with an unexpected wire type, for example field 3 sent as a varint (tag 24).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a scalar field appears more than once in the input, the last value wins.
            ReplyId = input.ReadString();
            break;
          }
          case 18: {
            ActionIdentifier = input.ReadString();
            break;
          }
          case 29: {
            ProgressPercent = input.ReadFloat();
            break;
          }
          case 32: {
            EstimatedRemainingSeconds = input.ReadUInt32();
            break;
          }
          case 40: {
            Complete = input.ReadBool();
            break;
          }
          case 50: {
            StatusMessage = input.ReadString();
            break;
          }
          case 58: {
            // Repeated occurrences of this message field are merged into the same instance instead
            // of replacing it.
            if (exceptionInfo_ == null) {
              ExceptionInfo = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ExceptionInfo();
            }
            input.ReadMessage(ExceptionInfo);
            break;
          }
          case 66: {
            if (sourceInfo_ == null) {
              SourceInfo = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo();
            }
            input.ReadMessage(SourceInfo);
            break;
          }
          case 74: {
            // A fresh instance is built, the current Core is merged into it when Core is the
            // active case, and the input is read on top. The result is then assigned, so repeated
            // Core entries merge while a different member in the input replaces Core.
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply();
            if (serviceCase_ == ServiceOneofCase.Core) {
              subBuilder.MergeFrom(Core);
            }
            input.ReadMessage(subBuilder);
            Core = subBuilder;
            break;
          }
          case 82: {
            // Same build, merge and assign sequence as for Core, applied to License.
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply();
            if (serviceCase_ == ServiceOneofCase.License) {
              subBuilder.MergeFrom(License);
            }
            input.ReadMessage(subBuilder);
            License = subBuilder;
            break;
          }
          case 90: {
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeReply();
            if (serviceCase_ == ServiceOneofCase.Aspose) {
              subBuilder.MergeFrom(Aspose);
            }
            input.ReadMessage(subBuilder);
            Aspose = subBuilder;
            break;
          }
          case 98: {
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply();
            if (serviceCase_ == ServiceOneofCase.Text) {
              subBuilder.MergeFrom(Text);
            }
            input.ReadMessage(subBuilder);
            Text = subBuilder;
            break;
          }
          case 106: {
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply();
            if (serviceCase_ == ServiceOneofCase.TextAnalysis) {
              subBuilder.MergeFrom(TextAnalysis);
            }
            input.ReadMessage(subBuilder);
            TextAnalysis = subBuilder;
            break;
          }
          case 114: {
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply();
            if (serviceCase_ == ServiceOneofCase.ImportExport) {
              subBuilder.MergeFrom(ImportExport);
            }
            input.ReadMessage(subBuilder);
            ImportExport = subBuilder;
            break;
          }
          case 122: {
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudReply();
            if (serviceCase_ == ServiceOneofCase.ShareCloud) {
              subBuilder.MergeFrom(ShareCloud);
            }
            input.ReadMessage(subBuilder);
            ShareCloud = subBuilder;
            break;
          }
          // 130 is the decoded tag value for field 16 with wire type 2, not the first byte of the
          // two-byte encoding.
          case 130: {
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReply subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReply();
            if (serviceCase_ == ServiceOneofCase.NetworkEditor) {
              subBuilder.MergeFrom(NetworkEditor);
            }
            input.ReadMessage(subBuilder);
            NetworkEditor = subBuilder;
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ActionReply message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Provides details on the source
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class SourceInfo : pb::IMessage<SourceInfo>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Parser for the nested message; each parse starts from a new, empty SourceInfo.
        /// </summary>
        private static readonly pb::MessageParser<SourceInfo> _parser = new pb::MessageParser<SourceInfo>(() => new SourceInfo());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<SourceInfo> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // The descriptor is the first nested type of ActionReply's descriptor.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SourceInfo() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SourceInfo(SourceInfo other) : this() {
          // The enum and string fields are copied directly, while the log list is cloned so the
          // two messages do not share one list.
          dataSource_ = other.dataSource_;
          originatorName_ = other.originatorName_;
          creationTimestamp_ = other.creationTimestamp_;
          logLines_ = other.logLines_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SourceInfo Clone() {
          return new SourceInfo(this);
        }

        /// <summary>Field number for the "data_source" field.</summary>
        public const int DataSourceFieldNumber = 1;
        /// <summary>
        /// Defaults to CreatedNew, value 0, which counts as unset and is never written.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource dataSource_ = global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource DataSource {
          get { return dataSource_; }
          set {
            dataSource_ = value;
          }
        }

        /// <summary>Field number for the "originator_name" field.</summary>
        public const int OriginatorNameFieldNumber = 2;
        /// <summary>
        /// The setter rejects null; an empty string means unset.
        /// </summary>
        private string originatorName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string OriginatorName {
          get { return originatorName_; }
          set {
            originatorName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "creation_timestamp" field.</summary>
        public const int CreationTimestampFieldNumber = 3;
        /// <summary>
        /// Held as a plain string; the setter only rejects null and does not check the format.
        /// </summary>
        private string creationTimestamp_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string CreationTimestamp {
          get { return creationTimestamp_; }
          set {
            creationTimestamp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "log_lines" field.</summary>
        public const int LogLinesFieldNumber = 4;
        /// <summary>
        /// Codec for the log entries, using tag 34 = field 4 * 8 + wire type 2, so each string is
        /// written as its own tagged, length-prefixed entry.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_logLines_codec
            = pb::FieldCodec.ForString(34);
        /// <summary>
        /// Readonly and exposed without a setter, so callers add or remove entries on this list in
        /// place.
        /// </summary>
        private readonly pbc::RepeatedField<string> logLines_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<string> LogLines {
          get { return logLines_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as SourceInfo);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(SourceInfo other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // The enum is compared by value, including numeric values that have no named member.
          if (DataSource != other.DataSource) return false;
          if (OriginatorName != other.OriginatorName) return false;
          if (CreationTimestamp != other.CreationTimestamp) return false;
          // The log lists are compared element by element, so order matters.
          if(!logLines_.Equals(other.logLines_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // CreatedNew is the default, so it is left out of the hash, just as it is left out of
          // the output.
          if (DataSource != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew) hash ^= DataSource.GetHashCode();
          if (OriginatorName.Length != 0) hash ^= OriginatorName.GetHashCode();
          if (CreationTimestamp.Length != 0) hash ^= CreationTimestamp.GetHashCode();
          // The list's hash is always mixed in, even when the list is empty.
          hash ^= logLines_.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tag 8 = field 1 * 8 + wire type 0; the enum is written as its int value in varint
          // form.
          if (DataSource != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew) {
            output.WriteRawTag(8);
            output.WriteEnum((int) DataSource);
          }
          if (OriginatorName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(OriginatorName);
          }
          if (CreationTimestamp.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(CreationTimestamp);
          }
          // Writes one tag-34 entry per string, in list order; an empty list writes nothing.
          logLines_.WriteTo(ref output, _repeated_logLines_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (DataSource != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew) {
            // The enum's size is that of its int value written as a varint.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataSource);
          }
          if (OriginatorName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(OriginatorName);
          }
          if (CreationTimestamp.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(CreationTimestamp);
          }
          // Counts the tag and length-prefixed bytes of every log entry, matching the codec used
          // when writing.
          size += logLines_.CalculateSize(_repeated_logLines_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(SourceInfo other) {
          if (other == null) {
            return;
          }
          // Same rule as the other fields: only a non-default DataSource overwrites this one.
          if (other.DataSource != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew) {
            DataSource = other.DataSource;
          }
          if (other.OriginatorName.Length != 0) {
            OriginatorName = other.OriginatorName;
          }
          if (other.CreationTimestamp.Length != 0) {
            CreationTimestamp = other.CreationTimestamp;
          }
          // Add appends, so merging joins the lists and never replaces them. Example: ["a"] merged
          // with ["b"] gives ["a", "b"]; merging the same source twice repeats its entries.
          logLines_.Add(other.logLines_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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
              case 8: {
                // Any int read is cast to the enum, so a value other than 0, 1 or 2 is kept as its
                // raw number.
                DataSource = (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource) input.ReadEnum();
                break;
              }
              case 18: {
                OriginatorName = input.ReadString();
                break;
              }
              case 26: {
                CreationTimestamp = input.ReadString();
                break;
              }
              case 34: {
                // Each tag-34 entry in the input appends one string to the existing list.
                logLines_.AddEntriesFrom(ref input, _repeated_logLines_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the SourceInfo message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static class Types {
          /// <summary>
          /// Source kinds for the reply's data; OriginalName keeps the protobuf names that the
          /// reflection API and the JSON formatting use.
          /// </summary>
          public enum DataSource {
            [pbr::OriginalName("CREATED_NEW")] CreatedNew = 0,
            [pbr::OriginalName("REMOTE_CACHE")] RemoteCache = 1,
            [pbr::OriginalName("LOCAL_CACHE")] LocalCache = 2,
          }

        }
        #endregion

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
