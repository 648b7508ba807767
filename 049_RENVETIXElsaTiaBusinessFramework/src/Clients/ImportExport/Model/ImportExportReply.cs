/*
 * Defines an import/export reply whose payload is at most one of three result kinds, each carrying
 * validation flags, an error text and/or a normalized model description, and encodes it in the
 * protocol buffers binary format. The outer message keeps whichever result is set in one shared
 * object slot plus a case marker, so setting one result discards any other. Writing runs from
 * WriteTo into InternalWriteTo, which emits a tag byte and then the length-prefixed nested result.
 * Reading runs from MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on each
 * tag and keeps unrecognized fields so they are written back out unchanged. CalculateSize has to
 * agree byte for byte with InternalWriteTo, because an enclosing writer sizes the nested length
 * prefix from it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model {

  #region Messages
  /// <summary>
  /// The debugger shows the JSON text from ToString, without surrounding quotes, instead of the raw
  /// fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ImportExportReply : pb::IMessage<ImportExportReply>
      , pb::IBufferMessage
      {
    /// <summary>
    /// A single parser shared by all callers; its factory makes an empty reply, which parsing then
    /// fills through the MergeFrom path.
    /// </summary>
    private static readonly pb::MessageParser<ImportExportReply> _parser = new pb::MessageParser<ImportExportReply>(() => new ImportExportReply());
    /// <summary>
    /// Holds fields whose tags this message does not recognize. It stays null until the first such
    /// field is read, and its contents are written back after the known fields, so unrecognized
    /// data survives a read and write cycle.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ImportExportReply> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves to the first message type in the reflection class's file descriptor; the three
      // nested result classes find their descriptors by position inside this one.
      get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReplyReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member returns the same static descriptor, so code that only holds
      // an IMessage gets the same schema information.
      get { return Descriptor; }
    }

    /// <summary>
    /// A new reply starts with ReplyCase None and no result, which encodes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ImportExportReply() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ImportExportReply(ImportExportReply other) : this() {
      // Only the active result is deep-cloned, so later changes to the copy's result do not reach
      // the original. With ReplyCase None nothing is copied and the copy stays empty.
      switch (other.ReplyCase) {
        case ReplyOneofCase.ValidateAndNormalizeProjectBundleModel:
          ValidateAndNormalizeProjectBundleModel = other.ValidateAndNormalizeProjectBundleModel.Clone();
          break;
        case ReplyOneofCase.ValidateProjectBundleModel:
          ValidateProjectBundleModel = other.ValidateProjectBundleModel.Clone();
          break;
        case ReplyOneofCase.NormalizeProjectBundleModel:
          NormalizeProjectBundleModel = other.NormalizeProjectBundleModel.Clone();
          break;
      }

      // Unknown fields are cloned as well, so the copy writes the same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ImportExportReply Clone() {
      return new ImportExportReply(this);
    }

    /// <summary>Field number for the "ValidateAndNormalizeProjectBundleModel" field.</summary>
    public const int ValidateAndNormalizeProjectBundleModelFieldNumber = 1;
    /// <summary>
    /// Getter returns null unless this result is the active case, so reading an inactive result
    /// never throws a cast error. Setting a non-null value replaces whatever result was held
    /// before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel ValidateAndNormalizeProjectBundleModel {
      get { return replyCase_ == ReplyOneofCase.ValidateAndNormalizeProjectBundleModel ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel) reply_ : null; }
      // Assigning null clears the whole choice, even when a different result was active. For
      // example, with NormalizeProjectBundleModel set, assigning null here leaves ReplyCase None
      // and NormalizeProjectBundleModel null.
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ValidateAndNormalizeProjectBundleModel;
      }
    }

    /// <summary>Field number for the "ValidateProjectBundleModel" field.</summary>
    public const int ValidateProjectBundleModelFieldNumber = 2;
    /// <summary>
    /// Second result kind, field 2. It follows the same single-slot rules: a non-null assignment
    /// displaces any other result, and null clears all of them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel ValidateProjectBundleModel {
      get { return replyCase_ == ReplyOneofCase.ValidateProjectBundleModel ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ValidateProjectBundleModel;
      }
    }

    /// <summary>Field number for the "NormalizeProjectBundleModel" field.</summary>
    public const int NormalizeProjectBundleModelFieldNumber = 3;
    /// <summary>
    /// Third result kind, field 3. Because it shares the slot with the other two results, reading
    /// it after one of them was assigned yields null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel NormalizeProjectBundleModel {
      get { return replyCase_ == ReplyOneofCase.NormalizeProjectBundleModel ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.NormalizeProjectBundleModel;
      }
    }

    /// <summary>
    /// Holds the single active result. Its runtime type matches replyCase_ as long as only the
    /// three setters and ClearReply write to it, which the casts in the getters rely on.
    /// </summary>
    private object reply_;
    /// <summary>Enum of possible cases for the "reply" oneof.</summary>
    public enum ReplyOneofCase {
      /// <summary>
      /// None means no result is held. The other values equal the field numbers 1 to 3, and
      /// GetHashCode folds them in as plain ints.
      /// </summary>
      None = 0,
      ValidateAndNormalizeProjectBundleModel = 1,
      ValidateProjectBundleModel = 2,
      NormalizeProjectBundleModel = 3,
    }
    /// <summary>
    /// Starts at None, matching a null reply_.
    /// </summary>
    private ReplyOneofCase replyCase_ = ReplyOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReplyOneofCase ReplyCase {
      get { return replyCase_; }
    }

    /// <summary>
    /// Resets the marker and the slot together, so no getter can return the result that was held
    /// before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReply() {
      replyCase_ = ReplyOneofCase.None;
      reply_ = null;
    }

    /// <summary>
    /// The `as` cast turns any object that is not an ImportExportReply into null, and the typed
    /// overload then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ImportExportReply);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ImportExportReply other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive getters return null on both sides, and object.Equals(null, null) is true, so only
      // the active results are really compared, using the nested classes' own Equals.
      if (!object.Equals(ValidateAndNormalizeProjectBundleModel, other.ValidateAndNormalizeProjectBundleModel)) return false;
      if (!object.Equals(ValidateProjectBundleModel, other.ValidateProjectBundleModel)) return false;
      if (!object.Equals(NormalizeProjectBundleModel, other.NormalizeProjectBundleModel)) return false;
      if (ReplyCase != other.ReplyCase) return false;
      // Unknown fields must also match, so two replies that differ only in unrecognized data
      // compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the active result's hash and the case number. For example, with
      // NormalizeProjectBundleModel active and that result hashing to h, the value is 1 ^ h ^ 3.
      int hash = 1;
      if (replyCase_ == ReplyOneofCase.ValidateAndNormalizeProjectBundleModel) hash ^= ValidateAndNormalizeProjectBundleModel.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ValidateProjectBundleModel) hash ^= ValidateProjectBundleModel.GetHashCode();
      if (replyCase_ == ReplyOneofCase.NormalizeProjectBundleModel) hash ^= NormalizeProjectBundleModel.GetHashCode();
      hash ^= (int) replyCase_;
      // Unknown fields affect the hash only when at least one was read or merged.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON meant for logs and debugging, not for the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage reaches InternalWriteTo through IBufferMessage, so the encoding logic
      // lives in one place.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only the active result is written. With ReplyCase None just the unknown fields go out, and
      // an empty reply writes nothing.
      if (replyCase_ == ReplyOneofCase.ValidateAndNormalizeProjectBundleModel) {
        // The tag combines field number and wire type as (field << 3) | type; here (1 << 3) | 2 =
        // 10, type 2 being length-delimited. WriteMessage then writes the nested size followed by
        // its body.
        output.WriteRawTag(10);
        output.WriteMessage(ValidateAndNormalizeProjectBundleModel);
      }
      if (replyCase_ == ReplyOneofCase.ValidateProjectBundleModel) {
        // Tag 18 = (2 << 3) | 2: field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteMessage(ValidateProjectBundleModel);
      }
      if (replyCase_ == ReplyOneofCase.NormalizeProjectBundleModel) {
        // Tag 26 = (3 << 3) | 2: field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteMessage(NormalizeProjectBundleModel);
      }
      // Unknown fields go after the known ones, in the order they were kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (replyCase_ == ReplyOneofCase.ValidateAndNormalizeProjectBundleModel) {
        // One byte for the tag plus ComputeMessageSize, which covers the length varint and the
        // body. Example: a nested NormalizeProjectBundleModel holding "abc" sizes to 1 + (1 + 3) =
        // 5; with its length byte that is 6, plus the tag gives 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ValidateAndNormalizeProjectBundleModel);
      }
      if (replyCase_ == ReplyOneofCase.ValidateProjectBundleModel) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ValidateProjectBundleModel);
      }
      if (replyCase_ == ReplyOneofCase.NormalizeProjectBundleModel) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NormalizeProjectBundleModel);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ImportExportReply other) {
      if (other == null) {
        return;
      }
      // If the source has ReplyCase None, only its unknown fields are merged.
      switch (other.ReplyCase) {
        case ReplyOneofCase.ValidateAndNormalizeProjectBundleModel:
          // If this reply holds a different result, or none, the getter returns null and a fresh
          // empty instance replaces it before merging. If it already holds the same kind, the
          // source's values merge into that existing instance in place.
          if (ValidateAndNormalizeProjectBundleModel == null) {
            ValidateAndNormalizeProjectBundleModel = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel();
          }
          ValidateAndNormalizeProjectBundleModel.MergeFrom(other.ValidateAndNormalizeProjectBundleModel);
          break;
        case ReplyOneofCase.ValidateProjectBundleModel:
          if (ValidateProjectBundleModel == null) {
            ValidateProjectBundleModel = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel();
          }
          ValidateProjectBundleModel.MergeFrom(other.ValidateProjectBundleModel);
          break;
        case ReplyOneofCase.NormalizeProjectBundleModel:
          if (NormalizeProjectBundleModel == null) {
            NormalizeProjectBundleModel = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel();
          }
          NormalizeProjectBundleModel.MergeFrom(other.NormalizeProjectBundleModel);
          break;
      }

      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom. Parsing merges into the current state instead of
      // resetting it first, so reading into a reply that already holds data combines the two.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 when the input, or the current nested length limit, is exhausted, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type. Returning here keeps every field read so
      // far.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // An unrecognized tag is stored together with its value in _unknownFields, so it can
            // be written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A fresh instance is built for each occurrence of field 1. If this case is already
            // active, the existing result is merged into it first, so repeated occurrences in the
            // stream accumulate. The previously held object is not modified; it is replaced by the
            // new one.
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel();
            if (replyCase_ == ReplyOneofCase.ValidateAndNormalizeProjectBundleModel) {
              subBuilder.MergeFrom(ValidateAndNormalizeProjectBundleModel);
            }
            // ReadMessage reads the length prefix and parses exactly that many bytes into the
            // nested message.
            input.ReadMessage(subBuilder);
            // Assigning through the setter switches ReplyCase and drops any other result read
            // earlier.
            ValidateAndNormalizeProjectBundleModel = subBuilder;
            break;
          }
          case 18: {
            // Same merge-then-replace handling for field 2. A field 2 that follows a field 1 in
            // the stream discards the field 1 result.
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel();
            if (replyCase_ == ReplyOneofCase.ValidateProjectBundleModel) {
              subBuilder.MergeFrom(ValidateProjectBundleModel);
            }
            input.ReadMessage(subBuilder);
            ValidateProjectBundleModel = subBuilder;
            break;
          }
          case 26: {
            // Same handling for field 3; the last result kind seen in the stream wins.
            global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel();
            if (replyCase_ == ReplyOneofCase.NormalizeProjectBundleModel) {
              subBuilder.MergeFrom(NormalizeProjectBundleModel);
            }
            input.ReadMessage(subBuilder);
            NormalizeProjectBundleModel = subBuilder;
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ImportExportReply message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Result carrying both validation outcome and normalized description: two flags and two
      /// strings. All four default to false or empty, and defaults are not written to the wire.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class ValidateAndNormalizeProjectBundleModel : pb::IMessage<ValidateAndNormalizeProjectBundleModel>
          , pb::IBufferMessage
          {
        /// <summary>
        /// Parser shared by every caller; its factory returns an empty instance for parsing to
        /// fill.
        /// </summary>
        private static readonly pb::MessageParser<ValidateAndNormalizeProjectBundleModel> _parser = new pb::MessageParser<ValidateAndNormalizeProjectBundleModel>(() => new ValidateAndNormalizeProjectBundleModel());
        /// <summary>
        /// Unrecognized fields of this nested message, kept separately from those of the enclosing
        /// reply.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ValidateAndNormalizeProjectBundleModel> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Found at position 0 among the outer message's nested types.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValidateAndNormalizeProjectBundleModel() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValidateAndNormalizeProjectBundleModel(ValidateAndNormalizeProjectBundleModel other) : this() {
          // Plain assignment is a full copy here, because the fields are bools and immutable
          // strings.
          wasValidated_ = other.wasValidated_;
          passedValidation_ = other.passedValidation_;
          validationError_ = other.validationError_;
          normalizedModelDescription_ = other.normalizedModelDescription_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValidateAndNormalizeProjectBundleModel Clone() {
          return new ValidateAndNormalizeProjectBundleModel(this);
        }

        /// <summary>Field number for the "WasValidated" field.</summary>
        public const int WasValidatedFieldNumber = 1;
        /// <summary>
        /// Field 1. Default false, which is never written to the wire.
        /// </summary>
        private bool wasValidated_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool WasValidated {
          get { return wasValidated_; }
          set {
            wasValidated_ = value;
          }
        }

        /// <summary>Field number for the "PassedValidation" field.</summary>
        public const int PassedValidationFieldNumber = 2;
        private bool passedValidation_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool PassedValidation {
          get { return passedValidation_; }
          set {
            passedValidation_ = value;
          }
        }

        /// <summary>Field number for the "ValidationError" field.</summary>
        public const int ValidationErrorFieldNumber = 3;
        /// <summary>
        /// Starts empty rather than null. Because the setter rejects null, the Length checks in the
        /// other methods never meet a null.
        /// </summary>
        private string validationError_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string ValidationError {
          get { return validationError_; }
          set {
            // CheckNotNull throws ArgumentNullException for null. To clear the text, assign an
            // empty string.
            validationError_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "NormalizedModelDescription" field.</summary>
        public const int NormalizedModelDescriptionFieldNumber = 4;
        /// <summary>
        /// Field 4 in this message; the same text is field 1 in NormalizeProjectBundleModel, so the
        /// two encode it under different tags.
        /// </summary>
        private string normalizedModelDescription_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string NormalizedModelDescription {
          get { return normalizedModelDescription_; }
          set {
            normalizedModelDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ValidateAndNormalizeProjectBundleModel);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ValidateAndNormalizeProjectBundleModel other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Values are compared field by field, and C# string != compares contents ordinally, not
          // references.
          if (WasValidated != other.WasValidated) return false;
          if (PassedValidation != other.PassedValidation) return false;
          if (ValidationError != other.ValidationError) return false;
          if (NormalizedModelDescription != other.NormalizedModelDescription) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Default values are skipped, so a fresh instance with no unknown fields hashes to 1.
          int hash = 1;
          if (WasValidated != false) hash ^= WasValidated.GetHashCode();
          if (PassedValidation != false) hash ^= PassedValidation.GetHashCode();
          if (ValidationError.Length != 0) hash ^= ValidationError.GetHashCode();
          if (NormalizedModelDescription.Length != 0) hash ^= NormalizedModelDescription.GetHashCode();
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
          // Fields at their default are left out; a reader restores the defaults from their
          // absence.
          if (WasValidated != false) {
            // Tag 8 = (1 << 3) | 0: field 1, varint wire type.
            output.WriteRawTag(8);
            output.WriteBool(WasValidated);
          }
          if (PassedValidation != false) {
            // Tag 16 = (2 << 3) | 0: field 2, varint.
            output.WriteRawTag(16);
            output.WriteBool(PassedValidation);
          }
          if (ValidationError.Length != 0) {
            // Tag 26 = (3 << 3) | 2: field 3, length-delimited string.
            output.WriteRawTag(26);
            output.WriteString(ValidationError);
          }
          if (NormalizedModelDescription.Length != 0) {
            // Tag 34 = (4 << 3) | 2: field 4, length-delimited string.
            output.WriteRawTag(34);
            output.WriteString(NormalizedModelDescription);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (WasValidated != false) {
            // One tag byte plus one byte for true encoded as varint 1.
            size += 1 + 1;
          }
          if (PassedValidation != false) {
            size += 1 + 1;
          }
          if (ValidationError.Length != 0) {
            // ComputeStringSize counts the length varint plus the UTF-8 bytes. Example: "bad"
            // gives 1 + 3 = 4, and with the tag byte the total is 5.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ValidationError);
          }
          if (NormalizedModelDescription.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(NormalizedModelDescription);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ValidateAndNormalizeProjectBundleModel other) {
          if (other == null) {
            return;
          }
          if (other.WasValidated != false) {
            WasValidated = other.WasValidated;
          }
          if (other.PassedValidation != false) {
            PassedValidation = other.PassedValidation;
          }
          if (other.ValidationError.Length != 0) {
            ValidationError = other.ValidationError;
          }
          if (other.NormalizedModelDescription.Length != 0) {
            NormalizedModelDescription = other.NormalizedModelDescription;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Decodes from a coded stream through InternalMergeFrom, merging into whatever values
          // this instance already holds.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Reads tags until the end of this nested message's length-limited region.
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Tags other than 8, 16, 26 and 34 are kept with their values in _unknownFields.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // If field 1 appears more than once, the last value read wins.
                WasValidated = input.ReadBool();
                break;
              }
              case 16: {
                PassedValidation = input.ReadBool();
                break;
              }
              case 26: {
                // ReadString decodes a UTF-8 string. Assigning through the setter keeps the
                // not-null rule.
                ValidationError = input.ReadString();
                break;
              }
              case 34: {
                NormalizedModelDescription = input.ReadString();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Validation-only result: the two flags and the error text, without any description.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class ValidateProjectBundleModel : pb::IMessage<ValidateProjectBundleModel>
          , pb::IBufferMessage
          {
        /// <summary>
        /// Parser shared by every caller for this result kind.
        /// </summary>
        private static readonly pb::MessageParser<ValidateProjectBundleModel> _parser = new pb::MessageParser<ValidateProjectBundleModel>(() => new ValidateProjectBundleModel());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ValidateProjectBundleModel> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Found at position 1 among the outer message's nested types.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValidateProjectBundleModel() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValidateProjectBundleModel(ValidateProjectBundleModel other) : this() {
          // The three values are bools and an immutable string, so assignment gives an independent
          // copy.
          wasValidated_ = other.wasValidated_;
          passedValidation_ = other.passedValidation_;
          validationError_ = other.validationError_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValidateProjectBundleModel Clone() {
          return new ValidateProjectBundleModel(this);
        }

        /// <summary>Field number for the "WasValidated" field.</summary>
        public const int WasValidatedFieldNumber = 1;
        private bool wasValidated_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool WasValidated {
          get { return wasValidated_; }
          set {
            wasValidated_ = value;
          }
        }

        /// <summary>Field number for the "PassedValidation" field.</summary>
        public const int PassedValidationFieldNumber = 2;
        private bool passedValidation_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool PassedValidation {
          get { return passedValidation_; }
          set {
            passedValidation_ = value;
          }
        }

        /// <summary>Field number for the "ValidationError" field.</summary>
        public const int ValidationErrorFieldNumber = 3;
        /// <summary>
        /// Starts empty, and the setter below keeps it from ever becoming null.
        /// </summary>
        private string validationError_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string ValidationError {
          get { return validationError_; }
          set {
            // A null value throws instead of being stored; use an empty string for no error.
            validationError_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ValidateProjectBundleModel);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ValidateProjectBundleModel other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Equal only when both flags, the error text and the unknown fields all match.
          if (WasValidated != other.WasValidated) return false;
          if (PassedValidation != other.PassedValidation) return false;
          if (ValidationError != other.ValidationError) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Same default-skipping hash as the combined result, over three fields.
          int hash = 1;
          if (WasValidated != false) hash ^= WasValidated.GetHashCode();
          if (PassedValidation != false) hash ^= PassedValidation.GetHashCode();
          if (ValidationError.Length != 0) hash ^= ValidationError.GetHashCode();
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
          // Same tags as the first three fields of the combined result: 8, 16 and 26.
          if (WasValidated != false) {
            output.WriteRawTag(8);
            output.WriteBool(WasValidated);
          }
          if (PassedValidation != false) {
            output.WriteRawTag(16);
            output.WriteBool(PassedValidation);
          }
          if (ValidationError.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(ValidationError);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (WasValidated != false) {
            // A true flag costs 2 bytes: the tag and the value.
            size += 1 + 1;
          }
          if (PassedValidation != false) {
            size += 1 + 1;
          }
          if (ValidationError.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ValidationError);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ValidateProjectBundleModel other) {
          if (other == null) {
            return;
          }
          if (other.WasValidated != false) {
            WasValidated = other.WasValidated;
          }
          if (other.PassedValidation != false) {
            PassedValidation = other.PassedValidation;
          }
          if (other.ValidationError.Length != 0) {
            ValidationError = other.ValidationError;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Loop ends when ReadTag reports no more input within this message's length limit.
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
                // Later occurrences overwrite earlier ones.
                WasValidated = input.ReadBool();
                break;
              }
              case 16: {
                PassedValidation = input.ReadBool();
                break;
              }
              case 26: {
                // The setter keeps the not-null rule for decoded text.
                ValidationError = input.ReadString();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Normalization-only result, holding just the normalized model description as field 1.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class NormalizeProjectBundleModel : pb::IMessage<NormalizeProjectBundleModel>
          , pb::IBufferMessage
          {
        /// <summary>
        /// Parser shared by every caller for this result kind.
        /// </summary>
        private static readonly pb::MessageParser<NormalizeProjectBundleModel> _parser = new pb::MessageParser<NormalizeProjectBundleModel>(() => new NormalizeProjectBundleModel());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<NormalizeProjectBundleModel> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Found at position 2 among the outer message's nested types.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NormalizeProjectBundleModel() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NormalizeProjectBundleModel(NormalizeProjectBundleModel other) : this() {
          // A string reference copy is enough, since strings are immutable.
          normalizedModelDescription_ = other.normalizedModelDescription_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NormalizeProjectBundleModel Clone() {
          return new NormalizeProjectBundleModel(this);
        }

        /// <summary>Field number for the "NormalizedModelDescription" field.</summary>
        public const int NormalizedModelDescriptionFieldNumber = 1;
        /// <summary>
        /// Field 1 here, not field 4 as in ValidateAndNormalizeProjectBundleModel, so it encodes
        /// with tag 10 rather than 34.
        /// </summary>
        private string normalizedModelDescription_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string NormalizedModelDescription {
          get { return normalizedModelDescription_; }
          set {
            normalizedModelDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as NormalizeProjectBundleModel);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(NormalizeProjectBundleModel other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares the text by value, then the unknown fields.
          if (NormalizedModelDescription != other.NormalizedModelDescription) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // An empty description adds nothing, so an empty message with no unknown fields hashes
          // to 1.
          if (NormalizedModelDescription.Length != 0) hash ^= NormalizedModelDescription.GetHashCode();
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
          // Tag 10 = (1 << 3) | 2: field 1, length-delimited. An empty description is not written
          // at all.
          if (NormalizedModelDescription.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(NormalizedModelDescription);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (NormalizedModelDescription.Length != 0) {
            // Example: "xy" sizes to 1 (tag) + 1 (length) + 2 = 4 bytes.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(NormalizedModelDescription);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(NormalizeProjectBundleModel other) {
          if (other == null) {
            return;
          }
          if (other.NormalizedModelDescription.Length != 0) {
            NormalizedModelDescription = other.NormalizedModelDescription;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Reads until the length-limited region of this nested message is used up.
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // A repeated field 1 replaces the earlier text; only the last occurrence is kept.
                NormalizedModelDescription = input.ReadString();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion


}

#endregion Designer generated code
