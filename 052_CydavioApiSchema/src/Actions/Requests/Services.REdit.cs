/*
 * Protocol Buffers message code for request envelopes. CloudDriveRequest carries at most one of
 * nine sub-requests in a single object slot, tagged by a case enum; ConfigurationRequest's case
 * enum and the parsing for its nested ListConfigurations message sit beside it. Setters, the copy
 * constructor, Equals, GetHashCode and both MergeFrom overloads all branch on the active case, so
 * only the selected sub-message ever contributes. Writing goes through WriteTo into
 * InternalWriteTo, and CalculateSize must count exactly the bytes that method emits; reading goes
 * through MergeFrom(CodedInputStream) into InternalMergeFrom. Field numbers that are not
 * recognized are kept in an unknown-field set, so they survive a parse-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;

namespace Cydavio.Api.Schema.Actions.Requests {

public sealed partial class Services : pb::IMessage<Services>
{
  /// <summary>Container for nested types declared in the Services message type.</summary>
  public static partial class Types {
    public sealed partial class ConfigurationRequest : pb::IMessage<ConfigurationRequest>
    {
      /// <summary>Container for nested types declared in the ConfigurationRequest message type.</summary>
      public static partial class Types {
        public sealed partial class ListConfigurations : pb::IMessage<ListConfigurations>
        {
          /// <summary>
          /// Parses ListConfigurations by reading tags until ReadTag returns 0 at the end of the
          /// current message. No tag is matched to a named field, so every tag except an end-group
          /// tag goes into _unknownFields and is written back out unchanged.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            // The low three bits of a tag are the wire type, and type 4 is END_GROUP. For example,
            // tag 12 is field 1 (1 << 3 = 8) plus wire type 4, so 12 & 7 == 4 and parsing of this
            // message stops here.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            // MergeFieldFrom returns a new set when _unknownFields is null, so its result must be
            // assigned back, or the first unknown field would be lost.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            }
          }

          /// <summary>
          /// Factory for the shared parser; it only builds an empty ListConfigurations, and parsing
          /// then fills it through InternalMergeFrom.
          /// </summary>
          private static readonly pb::MessageParser<ListConfigurations> _parser = new pb::MessageParser<ListConfigurations>(() => new ListConfigurations());
        }

      }
      #region Enums
      /// <summary>
      /// Names which alternative a ConfigurationRequest holds. None = 0 means nothing is set, and
      /// each nonzero value equals that alternative's field number, so HealthCheck is field 1 and
      /// ListConfigurations is field 4.
      /// </summary>
      public enum RequestOneofCase {
        None = 0,
        HealthCheck = 1,
        SetConfiguration = 2,
        GetConfiguration = 3,
        ListConfigurations = 4,
      }

      #endregion

    }

    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed partial class CloudDriveRequest : pb::IMessage<CloudDriveRequest>, pb::IMessage, global::System.IEquatable<CloudDriveRequest>, pb::IDeepCloneable<CloudDriveRequest>, pb::IBufferMessage
    {
      /// <summary>
      /// Stays null until an unrecognized field is parsed or merged in, which is why GetHashCode,
      /// InternalWriteTo and CalculateSize each check it for null first.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      /// <summary>Field number for the "health_check" field.</summary>
      public const int HealthCheckFieldNumber = 1;
      /// <summary>Field number for the "list_entries" field.</summary>
      public const int ListEntriesFieldNumber = 2;
      /// <summary>Field number for the "get_file_info" field.</summary>
      public const int GetFileInfoFieldNumber = 3;
      /// <summary>Field number for the "get_download_url" field.</summary>
      public const int GetDownloadUrlFieldNumber = 4;
      /// <summary>Field number for the "load_file_content" field.</summary>
      public const int LoadFileContentFieldNumber = 5;
      /// <summary>Field number for the "search_files" field.</summary>
      public const int SearchFilesFieldNumber = 6;
      /// <summary>Field number for the "prepare_upload" field.</summary>
      public const int PrepareUploadFieldNumber = 7;
      /// <summary>Field number for the "complete_upload" field.</summary>
      public const int CompleteUploadFieldNumber = 8;
      /// <summary>Field number for the "delete_entry" field.</summary>
      public const int DeleteEntryFieldNumber = 9;

      /// <summary>
      /// Holds the single active sub-request as an object; the typed getters cast it only after
      /// checking requestCase_, so it is never read as the wrong type.
      /// </summary>
      private object request_;
      /// <summary>
      /// Tags which sub-request request_ holds. The setters and ClearRequest keep the two in step:
      /// request_ is null exactly when this is None.
      /// </summary>
      private RequestOneofCase requestCase_;
      /// <summary>
      /// Shared, stateless parser whose factory creates empty instances for ParseFrom-style calls
      /// to fill.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<CloudDriveRequest> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::Reflection.MessageDescriptor Descriptor {
        // Looks up this message's reflection metadata as entry 6 of the Services descriptor's
        // nested types, so the index must follow the declaration order of messages nested in
        // Services.
        get { return global::Cydavio.Api.Schema.Actions.Requests.Services.Descriptor.NestedTypes[6]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
        // The explicit interface member forwards to the static Descriptor, so reflection over
        // IMessage and direct static access return the same object.
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CloudDriveRequest() {
      }

      /// <summary>
      /// Copy constructor used by Clone. It copies only the active alternative and the unknown
      /// fields, leaving the new instance at None when other has no case set.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CloudDriveRequest(CloudDriveRequest other) : this() {
        // Assigning through the property setters also sets requestCase_, so after this switch the
        // copy's case matches other's.
        switch (other.RequestCase) {
          case RequestOneofCase.HealthCheck:
            HealthCheck = other.HealthCheck.Clone();
            break;
          case RequestOneofCase.ListEntries:
            ListEntries = other.ListEntries.Clone();
            break;
          case RequestOneofCase.GetFileInfo:
            GetFileInfo = other.GetFileInfo.Clone();
            break;
          case RequestOneofCase.GetDownloadUrl:
            GetDownloadUrl = other.GetDownloadUrl.Clone();
            break;
          case RequestOneofCase.LoadFileContent:
            LoadFileContent = other.LoadFileContent.Clone();
            break;
          case RequestOneofCase.SearchFiles:
            SearchFiles = other.SearchFiles.Clone();
            break;
          case RequestOneofCase.PrepareUpload:
            PrepareUpload = other.PrepareUpload.Clone();
            break;
          case RequestOneofCase.CompleteUpload:
            CompleteUpload = other.CompleteUpload.Clone();
            break;
          case RequestOneofCase.DeleteEntry:
            DeleteEntry = other.DeleteEntry.Clone();
            break;
        }

        // Unknown fields are cloned as well, so a copy serializes to the same bytes as its source.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CloudDriveRequest Clone() {
        // Returns a new instance built by the copy constructor; for example, cloning a message
        // whose case is SearchFiles produces a new CloudDriveRequest holding SearchFiles.Clone().
        return new CloudDriveRequest(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.HealthCheck HealthCheck {
        // Returns null unless HealthCheck is the active case, even when request_ holds some other
        // sub-request; the same pattern holds for every alternative below.
        get { return requestCase_ == RequestOneofCase.HealthCheck ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.HealthCheck) request_ : null; }
        set {
          request_ = value;
          // Assigning a message makes HealthCheck the case and drops any previous alternative.
          // Assigning null sets the case to None and clears whatever alternative was active, even
          // if it was not HealthCheck.
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.HealthCheck;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.ListEntries ListEntries {
        get { return requestCase_ == RequestOneofCase.ListEntries ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.ListEntries) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ListEntries;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetFileInfo GetFileInfo {
        get { return requestCase_ == RequestOneofCase.GetFileInfo ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetFileInfo) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetFileInfo;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetDownloadUrl GetDownloadUrl {
        get { return requestCase_ == RequestOneofCase.GetDownloadUrl ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetDownloadUrl) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetDownloadUrl;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.LoadFileContent LoadFileContent {
        get { return requestCase_ == RequestOneofCase.LoadFileContent ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.LoadFileContent) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LoadFileContent;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.SearchFiles SearchFiles {
        get { return requestCase_ == RequestOneofCase.SearchFiles ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.SearchFiles) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SearchFiles;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.PrepareUpload PrepareUpload {
        get { return requestCase_ == RequestOneofCase.PrepareUpload ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.PrepareUpload) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PrepareUpload;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.CompleteUpload CompleteUpload {
        get { return requestCase_ == RequestOneofCase.CompleteUpload ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.CompleteUpload) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.CompleteUpload;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.DeleteEntry DeleteEntry {
        get { return requestCase_ == RequestOneofCase.DeleteEntry ? (global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.DeleteEntry) request_ : null; }
        set {
          request_ = value;
          requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.DeleteEntry;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public RequestOneofCase RequestCase {
        // Read-only view of requestCase_; callers switch on it rather than testing each property
        // for null.
        get { return requestCase_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearRequest() {
        // Resets both the case tag and the stored object together, keeping request_ null whenever
        // the case is None.
        requestCase_ = RequestOneofCase.None;
        request_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        // The as cast yields null for any object that is not a CloudDriveRequest, and the typed
        // Equals returns false for null.
        return Equals(other as CloudDriveRequest);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(CloudDriveRequest other) {
        // A null argument is never equal; a reference to this same instance is equal without
        // comparing fields.
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Each getter returns null for inactive cases and object.Equals treats two nulls as equal,
        // so these checks pass only when both sides hold equal messages in the same alternative.
        if (!object.Equals(HealthCheck, other.HealthCheck)) return false;
        if (!object.Equals(ListEntries, other.ListEntries)) return false;
        if (!object.Equals(GetFileInfo, other.GetFileInfo)) return false;
        if (!object.Equals(GetDownloadUrl, other.GetDownloadUrl)) return false;
        if (!object.Equals(LoadFileContent, other.LoadFileContent)) return false;
        if (!object.Equals(SearchFiles, other.SearchFiles)) return false;
        if (!object.Equals(PrepareUpload, other.PrepareUpload)) return false;
        if (!object.Equals(CompleteUpload, other.CompleteUpload)) return false;
        if (!object.Equals(DeleteEntry, other.DeleteEntry)) return false;
        // The case tags are compared explicitly too, so two instances with different active cases
        // are unequal even apart from their payloads.
        if (RequestCase != other.RequestCase) return false;
        // Unknown fields take part in equality, so two messages that differ only in unrecognized
        // fields are not equal.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        // Starts at 1, XORs in only the active sub-message's hash, then the case number and any
        // unknown fields. An empty message gives 1 ^ 0 = 1; one holding only DeleteEntry gives 1 ^
        // DeleteEntry's hash ^ 9.
        int hash = 1;
        if (requestCase_ == RequestOneofCase.HealthCheck) hash ^= HealthCheck.GetHashCode();
        if (requestCase_ == RequestOneofCase.ListEntries) hash ^= ListEntries.GetHashCode();
        if (requestCase_ == RequestOneofCase.GetFileInfo) hash ^= GetFileInfo.GetHashCode();
        if (requestCase_ == RequestOneofCase.GetDownloadUrl) hash ^= GetDownloadUrl.GetHashCode();
        if (requestCase_ == RequestOneofCase.LoadFileContent) hash ^= LoadFileContent.GetHashCode();
        if (requestCase_ == RequestOneofCase.SearchFiles) hash ^= SearchFiles.GetHashCode();
        if (requestCase_ == RequestOneofCase.PrepareUpload) hash ^= PrepareUpload.GetHashCode();
        if (requestCase_ == RequestOneofCase.CompleteUpload) hash ^= CompleteUpload.GetHashCode();
        if (requestCase_ == RequestOneofCase.DeleteEntry) hash ^= DeleteEntry.GetHashCode();
        // Mixing in the case number separates alternatives whose payload hashes happen to match.
        hash ^= (int) requestCase_;
        if (_unknownFields != null) {
          // Unknown fields count toward the hash, which keeps it consistent with Equals.
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        // Produces the JSON diagnostic text that the DebuggerDisplay attribute on the class also
        // shows.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // WriteRawMessage hands this message to InternalWriteTo through a WriteContext, so the
        // bytes are written by the method below.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Writes at most one alternative. Each tag is field number << 3 | 2 (length-delimited), so
        // HealthCheck as field 1 gives 10 and DeleteEntry as field 9 gives 9 * 8 + 2 = 74.
        if (requestCase_ == RequestOneofCase.HealthCheck) {
          output.WriteRawTag(10);
          // WriteMessage writes the length prefix followed by the sub-message's own bytes.
          output.WriteMessage(HealthCheck);
        }
        if (requestCase_ == RequestOneofCase.ListEntries) {
          output.WriteRawTag(18);
          output.WriteMessage(ListEntries);
        }
        if (requestCase_ == RequestOneofCase.GetFileInfo) {
          output.WriteRawTag(26);
          output.WriteMessage(GetFileInfo);
        }
        if (requestCase_ == RequestOneofCase.GetDownloadUrl) {
          output.WriteRawTag(34);
          output.WriteMessage(GetDownloadUrl);
        }
        if (requestCase_ == RequestOneofCase.LoadFileContent) {
          output.WriteRawTag(42);
          output.WriteMessage(LoadFileContent);
        }
        if (requestCase_ == RequestOneofCase.SearchFiles) {
          output.WriteRawTag(50);
          output.WriteMessage(SearchFiles);
        }
        if (requestCase_ == RequestOneofCase.PrepareUpload) {
          output.WriteRawTag(58);
          output.WriteMessage(PrepareUpload);
        }
        if (requestCase_ == RequestOneofCase.CompleteUpload) {
          output.WriteRawTag(66);
          output.WriteMessage(CompleteUpload);
        }
        if (requestCase_ == RequestOneofCase.DeleteEntry) {
          output.WriteRawTag(74);
          output.WriteMessage(DeleteEntry);
        }
        // Unknown fields are written after the known alternative, so they are emitted again after
        // a round trip.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        // Must mirror InternalWriteTo byte for byte, because that size is used for the length
        // prefix when this message is nested inside another message.
        int size = 0;
        if (requestCase_ == RequestOneofCase.HealthCheck) {
          // The 1 counts the tag byte; every tag used here, 10 through 74, is below 128 and fits
          // in one varint byte. ComputeMessageSize adds the length prefix and the body size.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(HealthCheck);
        }
        if (requestCase_ == RequestOneofCase.ListEntries) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ListEntries);
        }
        if (requestCase_ == RequestOneofCase.GetFileInfo) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetFileInfo);
        }
        if (requestCase_ == RequestOneofCase.GetDownloadUrl) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetDownloadUrl);
        }
        if (requestCase_ == RequestOneofCase.LoadFileContent) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoadFileContent);
        }
        if (requestCase_ == RequestOneofCase.SearchFiles) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(SearchFiles);
        }
        if (requestCase_ == RequestOneofCase.PrepareUpload) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrepareUpload);
        }
        if (requestCase_ == RequestOneofCase.CompleteUpload) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompleteUpload);
        }
        if (requestCase_ == RequestOneofCase.DeleteEntry) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteEntry);
        }
        // Unknown fields add their own encoded size; a null set adds nothing.
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(CloudDriveRequest other) {
        // Merging from null leaves this instance unchanged.
        if (other == null) {
          return;
        }
        // When other's case differs from this one, the getter below returns null, so a fresh
        // instance replaces the current alternative; when the cases match, the two sub-messages
        // are merged.
        switch (other.RequestCase) {
          case RequestOneofCase.HealthCheck:
            if (HealthCheck == null) {
              // Creates an empty target, so MergeFrom copies other's content into a new object
              // instead of storing other's instance here.
              HealthCheck = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.HealthCheck();
            }
            // Merges field by field into the existing instance in place, so any other holder of
            // that sub-message reference sees the change.
            HealthCheck.MergeFrom(other.HealthCheck);
            break;
          case RequestOneofCase.ListEntries:
            if (ListEntries == null) {
              ListEntries = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.ListEntries();
            }
            ListEntries.MergeFrom(other.ListEntries);
            break;
          case RequestOneofCase.GetFileInfo:
            if (GetFileInfo == null) {
              GetFileInfo = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetFileInfo();
            }
            GetFileInfo.MergeFrom(other.GetFileInfo);
            break;
          case RequestOneofCase.GetDownloadUrl:
            if (GetDownloadUrl == null) {
              GetDownloadUrl = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetDownloadUrl();
            }
            GetDownloadUrl.MergeFrom(other.GetDownloadUrl);
            break;
          case RequestOneofCase.LoadFileContent:
            if (LoadFileContent == null) {
              LoadFileContent = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.LoadFileContent();
            }
            LoadFileContent.MergeFrom(other.LoadFileContent);
            break;
          case RequestOneofCase.SearchFiles:
            if (SearchFiles == null) {
              SearchFiles = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.SearchFiles();
            }
            SearchFiles.MergeFrom(other.SearchFiles);
            break;
          case RequestOneofCase.PrepareUpload:
            if (PrepareUpload == null) {
              PrepareUpload = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.PrepareUpload();
            }
            PrepareUpload.MergeFrom(other.PrepareUpload);
            break;
          case RequestOneofCase.CompleteUpload:
            if (CompleteUpload == null) {
              CompleteUpload = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.CompleteUpload();
            }
            CompleteUpload.MergeFrom(other.CompleteUpload);
            break;
          case RequestOneofCase.DeleteEntry:
            if (DeleteEntry == null) {
              DeleteEntry = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.DeleteEntry();
            }
            DeleteEntry.MergeFrom(other.DeleteEntry);
            break;
        }

        // Unknown fields from other are appended to this instance's set, which is created if it
        // was null.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // ReadRawMessage wraps the stream in a ParseContext and passes it to InternalMergeFrom, so
        // both read paths parse the same way.
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        // Reads tags until ReadTag returns 0 at the end of the message, dispatching each tag to
        // one of the alternatives or to the unknown-field set.
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        // An end-group tag (wire type 4) ends this message's fields; returning leaves the closing
        // tag to the caller that is parsing the enclosing group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch (tag) {
            default:
              // Tags for unlisted field numbers, and listed field numbers with a different wire
              // type, are not dropped; they are kept for re-serialization and count in equality.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // Tag 10 is field 1, length-delimited. A new builder is always used, so when the input
            // repeats the field its occurrences merge, while a different earlier alternative is
            // replaced.
            case 10: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.HealthCheck subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.HealthCheck();
              // Merges what is already present only when HealthCheck is the active case; for
              // example, two HealthCheck entries in one input combine into a single message.
              if (requestCase_ == RequestOneofCase.HealthCheck) {
                subBuilder.MergeFrom(HealthCheck);
              }
              input.ReadMessage(subBuilder);
              // Assigning through the setter makes HealthCheck the active case and discards any
              // other alternative read earlier, so the last alternative in the input wins.
              HealthCheck = subBuilder;
              break;
            }
            // Tag 18 is field 2 (2 << 3 | 2); the same read-merge-assign steps apply to
            // ListEntries.
            case 18: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.ListEntries subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.ListEntries();
              if (requestCase_ == RequestOneofCase.ListEntries) {
                subBuilder.MergeFrom(ListEntries);
              }
              input.ReadMessage(subBuilder);
              ListEntries = subBuilder;
              break;
            }
            case 26: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetFileInfo subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetFileInfo();
              if (requestCase_ == RequestOneofCase.GetFileInfo) {
                subBuilder.MergeFrom(GetFileInfo);
              }
              input.ReadMessage(subBuilder);
              GetFileInfo = subBuilder;
              break;
            }
            case 34: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetDownloadUrl subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.GetDownloadUrl();
              if (requestCase_ == RequestOneofCase.GetDownloadUrl) {
                subBuilder.MergeFrom(GetDownloadUrl);
              }
              input.ReadMessage(subBuilder);
              GetDownloadUrl = subBuilder;
              break;
            }
            // Tag 42 is field 5 (5 << 3 | 2), used for LoadFileContent.
            case 42: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.LoadFileContent subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.LoadFileContent();
              if (requestCase_ == RequestOneofCase.LoadFileContent) {
                subBuilder.MergeFrom(LoadFileContent);
              }
              input.ReadMessage(subBuilder);
              LoadFileContent = subBuilder;
              break;
            }
            case 50: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.SearchFiles subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.SearchFiles();
              if (requestCase_ == RequestOneofCase.SearchFiles) {
                subBuilder.MergeFrom(SearchFiles);
              }
              input.ReadMessage(subBuilder);
              SearchFiles = subBuilder;
              break;
            }
            // Tag 58 is field 7 (7 << 3 | 2), used for PrepareUpload.
            case 58: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.PrepareUpload subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.PrepareUpload();
              if (requestCase_ == RequestOneofCase.PrepareUpload) {
                subBuilder.MergeFrom(PrepareUpload);
              }
              input.ReadMessage(subBuilder);
              PrepareUpload = subBuilder;
              break;
            }
            case 66: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.CompleteUpload subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.CompleteUpload();
              if (requestCase_ == RequestOneofCase.CompleteUpload) {
                subBuilder.MergeFrom(CompleteUpload);
              }
              input.ReadMessage(subBuilder);
              CompleteUpload = subBuilder;
              break;
            }
            // Tag 74 is field 9 (9 << 3 | 2), the last alternative; DeleteEntry follows the same
            // replace-or-merge rule as the cases above.
            case 74: {
              global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.DeleteEntry subBuilder = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.DeleteEntry();
              if (requestCase_ == RequestOneofCase.DeleteEntry) {
                subBuilder.MergeFrom(DeleteEntry);
              }
              input.ReadMessage(subBuilder);
              DeleteEntry = subBuilder;
              break;
            }
          }
        }
      }

      /// <summary>
      /// Parser factory for CloudDriveRequest; each parse starts from an empty instance with no
      /// case set and no unknown fields.
      /// </summary>
      private static readonly pb::MessageParser<CloudDriveRequest> _parser = new pb::MessageParser<CloudDriveRequest>(() => new CloudDriveRequest());
    }

  }
}

}

#endregion Designer generated code
