/*
 * Parses the wire-format body of a TextRequest, whose "request" oneof holds one of many operation
 * messages. It also defines the ConvertAhtmlToAtext operation and its InputData payload. Bytes go
 * from a ParseContext through the tag loop of TextRequest. Each recognized length-delimited tag
 * builds the matching sub-message, merging into the current value when the same case is already
 * active, and tags that are not listed go into _unknownFields. ConvertAhtmlToAtext keeps its input
 * as a oneof in the input_ and inputCase_ pair, which its accessors, equality, hashing, sizing,
 * writing and merging all read together, plus a repeated list of TextRange values. InputData
 * carries document bytes and a list of ImageInfo entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {
  public sealed partial class TextRequest : pb::IMessage<TextRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Static factory used by TextRequest parsing; its delegate only builds an empty TextRequest,
    /// which the merge loop below then fills, and one instance serves every parse.
    /// </summary>
    private static readonly pb::MessageParser<TextRequest> _parser = new pb::MessageParser<TextRequest>(() => new TextRequest());

    /// <summary>
    /// Each known tag here is the field number shifted left by three bits with wire type 2
    /// (length-delimited) in the low bits, so 10 is field 1, 26 is field 3 and 202 is field 25.
    /// Repeated occurrences of the same request field are merged rather than replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    // Holds the decoded varint tag rather than raw bytes, so two-byte tags such as 130 still match
    // the switch as plain numbers.
    uint tag;
    // ReadTag yields 0 once the current message's bytes are exhausted, which ends the loop; a low
    // three-bit value of 4 marks the end of an enclosing group, so the method returns and leaves
    // the remaining input to its caller.
    while ((tag = input.ReadTag()) != 0)
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    } else switch(tag) {
        // Any tag not listed goes to the unknown-field set rather than failing the parse,
        // including a known field number sent with another wire type (for example 8, which is
        // field 1 as a varint).
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Tag 10 is (1 << 3) | 2, field 1 as a length-delimited message; every case below follows
        // the same build, optional merge, read and assign steps.
        case 10: {
          // A new builder is made for each occurrence, so the message read from the wire never
          // aliases the object already held by this request.
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext();
          // The existing value is folded in first only when this same case is active; if a
          // different request case is set, its value is not carried into the new message.
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ConvertAhtmlToAtext) {
            subBuilder.MergeFrom(ConvertAhtmlToAtext);
          }
          // ReadMessage reads the length prefix and merges exactly that many bytes into
          // subBuilder, so wire values override scalars and append to lists already copied in.
          input.ReadMessage(subBuilder);
          // Assigning through the property stores the merged result. For example, two tag-10
          // blocks, the first with ranges A and the second with ranges B, end as one
          // ConvertAhtmlToAtext holding A followed by B.
          ConvertAhtmlToAtext = subBuilder;
          break;
        }
        // Tag 18 is (2 << 3) | 2, field 2.
        case 18: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAtextToAhtml subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAtextToAhtml();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ConvertAtextToAhtml) {
            subBuilder.MergeFrom(ConvertAtextToAhtml);
          }
          input.ReadMessage(subBuilder);
          ConvertAtextToAhtml = subBuilder;
          break;
        }
        case 26: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocument();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.LoadDocument) {
            subBuilder.MergeFrom(LoadDocument);
          }
          input.ReadMessage(subBuilder);
          LoadDocument = subBuilder;
          break;
        }
        case 34: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocumentRanges subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocumentRanges();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.LoadDocumentRanges) {
            subBuilder.MergeFrom(LoadDocumentRanges);
          }
          input.ReadMessage(subBuilder);
          LoadDocumentRanges = subBuilder;
          break;
        }
        case 42: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.SaveDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.SaveDocument();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.SaveDocument) {
            subBuilder.MergeFrom(SaveDocument);
          }
          input.ReadMessage(subBuilder);
          SaveDocument = subBuilder;
          break;
        }
        case 50: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportDocument();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportDocument) {
            subBuilder.MergeFrom(ImportDocument);
          }
          input.ReadMessage(subBuilder);
          ImportDocument = subBuilder;
          break;
        }
        case 58: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportTranscript subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportTranscript();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportTranscript) {
            subBuilder.MergeFrom(ImportTranscript);
          }
          input.ReadMessage(subBuilder);
          ImportTranscript = subBuilder;
          break;
        }
        case 66: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyStart subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyStart();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportSurveyStart) {
            subBuilder.MergeFrom(ImportSurveyStart);
          }
          input.ReadMessage(subBuilder);
          ImportSurveyStart = subBuilder;
          break;
        }
        // Tag 74 is (9 << 3) | 2, field 9.
        case 74: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyUpdate subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyUpdate();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportSurveyUpdate) {
            subBuilder.MergeFrom(ImportSurveyUpdate);
          }
          input.ReadMessage(subBuilder);
          ImportSurveyUpdate = subBuilder;
          break;
        }
        case 82: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyFinish subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyFinish();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportSurveyFinish) {
            subBuilder.MergeFrom(ImportSurveyFinish);
          }
          input.ReadMessage(subBuilder);
          ImportSurveyFinish = subBuilder;
          break;
        }
        case 90: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSocialNetworkComments subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSocialNetworkComments();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportSocialNetworkComments) {
            subBuilder.MergeFrom(ImportSocialNetworkComments);
          }
          input.ReadMessage(subBuilder);
          ImportSocialNetworkComments = subBuilder;
          break;
        }
        case 98: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertReferenceManagerDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertReferenceManagerDocument();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ConvertReferenceManagerDocument) {
            subBuilder.MergeFrom(ConvertReferenceManagerDocument);
          }
          input.ReadMessage(subBuilder);
          ConvertReferenceManagerDocument = subBuilder;
          break;
        }
        case 106: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertDocumentToPdf subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertDocumentToPdf();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ConvertDocumentToPdf) {
            subBuilder.MergeFrom(ConvertDocumentToPdf);
          }
          input.ReadMessage(subBuilder);
          ConvertDocumentToPdf = subBuilder;
          break;
        }
        case 114: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ExportDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ExportDocument();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ExportDocument) {
            subBuilder.MergeFrom(ExportDocument);
          }
          input.ReadMessage(subBuilder);
          ExportDocument = subBuilder;
          break;
        }
        case 122: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UrlForImageData subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UrlForImageData();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.UrlForImageData) {
            subBuilder.MergeFrom(UrlForImageData);
          }
          input.ReadMessage(subBuilder);
          UrlForImageData = subBuilder;
          break;
        }
        // Tag 130 is (16 << 3) | 2, field 16, the first request field whose tag needs two varint
        // bytes on the wire; ReadTag has already decoded it to 130.
        case 130: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LookupTableForPdf subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LookupTableForPdf();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.LookupTableForPdf) {
            subBuilder.MergeFrom(LookupTableForPdf);
          }
          input.ReadMessage(subBuilder);
          LookupTableForPdf = subBuilder;
          break;
        }
        case 138: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateJson subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateJson();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.GenerateJson) {
            subBuilder.MergeFrom(GenerateJson);
          }
          input.ReadMessage(subBuilder);
          GenerateJson = subBuilder;
          break;
        }
        case 146: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateXml subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateXml();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.GenerateXml) {
            subBuilder.MergeFrom(GenerateXml);
          }
          input.ReadMessage(subBuilder);
          GenerateXml = subBuilder;
          break;
        }
        case 154: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetAvailableTranscriptionSeconds subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetAvailableTranscriptionSeconds();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.GetAvailableTranscriptionSeconds) {
            subBuilder.MergeFrom(GetAvailableTranscriptionSeconds);
          }
          input.ReadMessage(subBuilder);
          GetAvailableTranscriptionSeconds = subBuilder;
          break;
        }
        case 162: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetSupportedTranscriptionLanguages subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetSupportedTranscriptionLanguages();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.GetSupportedTranscriptionLanguages) {
            subBuilder.MergeFrom(GetSupportedTranscriptionLanguages);
          }
          input.ReadMessage(subBuilder);
          GetSupportedTranscriptionLanguages = subBuilder;
          break;
        }
        case 170: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UploadMediaFileForTranscription subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UploadMediaFileForTranscription();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.UploadMediaFileForTranscription) {
            subBuilder.MergeFrom(UploadMediaFileForTranscription);
          }
          input.ReadMessage(subBuilder);
          UploadMediaFileForTranscription = subBuilder;
          break;
        }
        case 178: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalGeneratePresignedUrlForUpload subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalGeneratePresignedUrlForUpload();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.InternalGeneratePresignedUrlForUpload) {
            subBuilder.MergeFrom(InternalGeneratePresignedUrlForUpload);
          }
          input.ReadMessage(subBuilder);
          InternalGeneratePresignedUrlForUpload = subBuilder;
          break;
        }
        case 186: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.TranscribeMediaFile subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.TranscribeMediaFile();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.TranscribeMediaFile) {
            subBuilder.MergeFrom(TranscribeMediaFile);
          }
          input.ReadMessage(subBuilder);
          TranscribeMediaFile = subBuilder;
          break;
        }
        case 194: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalTranscribeMediaFile subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalTranscribeMediaFile();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.InternalTranscribeMediaFile) {
            subBuilder.MergeFrom(InternalTranscribeMediaFile);
          }
          input.ReadMessage(subBuilder);
          InternalTranscribeMediaFile = subBuilder;
          break;
        }
        // Tag 202 is (25 << 3) | 2, field 25, the highest request field handled in this loop.
        case 202: {
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyDocumentFinish subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyDocumentFinish();
          if (requestCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.RequestOneofCase.ImportSurveyDocumentFinish) {
            subBuilder.MergeFrom(ImportSurveyDocumentFinish);
          }
          input.ReadMessage(subBuilder);
          ImportSurveyDocumentFinish = subBuilder;
          break;
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the TextRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class ConvertAhtmlToAtext : pb::IMessage<ConvertAhtmlToAtext>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Stays null until a field with an unlisted tag is merged; hashing, writing and sizing all
        /// test it for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>Field number for the "ahtml2_data" field.</summary>
        public const int Ahtml2DataFieldNumber = 1;

        /// <summary>Field number for the "ahtml2_path" field.</summary>
        public const int Ahtml2PathFieldNumber = 2;

        /// <summary>Field number for the "ahtml2_ranges" field.</summary>
        public const int Ahtml2RangesFieldNumber = 3;
        /// <summary>
        /// Codec for the repeated ranges. Its tag 26 is (3 &lt;&lt; 3) | 2, and one tag is written
        /// before each TextRange as its own length-delimited entry.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> _repeated_ahtml2Ranges_codec
            = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange.Parser);
        /// <summary>
        /// The list object is only assigned during construction; callers change its contents
        /// through Ahtml2Ranges, and both merge paths append to it.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> ahtml2Ranges_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange>();

        /// <summary>
        /// Holds the active input: an InputData when inputCase_ is Ahtml2Data, a string when it is
        /// Ahtml2Path, and null when it is None. The setters and ClearInput always change the two
        /// fields together.
        /// </summary>
        private object input_;
        /// <summary>Enum of possible cases for the "input" oneof.</summary>
        public enum InputOneofCase {
          /// <summary>
          /// Member values equal the field numbers of the oneof members, and None = 0 means that no
          /// input field is set.
          /// </summary>
          None = 0,
          Ahtml2Data = 1,
          Ahtml2Path = 2,
        }
        /// <summary>
        /// A new message starts with no input, so Ahtml2Data reads null and Ahtml2Path reads "".
        /// </summary>
        private InputOneofCase inputCase_ = InputOneofCase.None;

        /// <summary>
        /// Static factory for parsing this nested message; it only creates empty instances for the
        /// merge loop to fill.
        /// </summary>
        private static readonly pb::MessageParser<ConvertAhtmlToAtext> _parser = new pb::MessageParser<ConvertAhtmlToAtext>(() => new ConvertAhtmlToAtext());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ConvertAhtmlToAtext> Parser { get { return _parser; } }

        /// <summary>
        /// Looks up the first message type nested in TextRequest's descriptor, so this index
        /// depends on the declaration order in the schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Descriptor.NestedTypes[0]; }
        }

        /// <summary>
        /// The interface member returns the same static descriptor, so reflection through IMessage
        /// sees the type-level value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ConvertAhtmlToAtext() {
        }

        /// <summary>
        /// Deep copy: the ranges list and an InputData input are cloned, while a path string is
        /// shared because strings cannot change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ConvertAhtmlToAtext(ConvertAhtmlToAtext other) : this() {
          // RepeatedField.Clone builds a new list and clones each TextRange, so later edits to
          // either copy do not reach the other.
          ahtml2Ranges_ = other.ahtml2Ranges_.Clone();
          // Only the member named by other.InputCase is copied; when the case is None, the new
          // message keeps its default of no input.
          switch (other.InputCase) {
            case InputOneofCase.Ahtml2Data:
              Ahtml2Data = other.Ahtml2Data.Clone();
              break;
            case InputOneofCase.Ahtml2Path:
              Ahtml2Path = other.Ahtml2Path;
              break;
          }

          // Unknown fields are copied as well, so a clone writes the same bytes as its source.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Returns a deep copy through the copy constructor above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ConvertAhtmlToAtext Clone() {
          return new ConvertAhtmlToAtext(this);
        }

        /// <summary>
        /// Reads null unless Ahtml2Data is the active case, so a null result also means that a path
        /// may be set instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.Types.InputData Ahtml2Data {
          get { return inputCase_ == InputOneofCase.Ahtml2Data ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.Types.InputData) input_ : null; }
          // Setting a value replaces any path, and setting null clears the oneof whichever member
          // was set. For example, after Ahtml2Path = "a", assigning Ahtml2Data = null leaves
          // InputCase at None and Ahtml2Path reading "".
          set {
            input_ = value;
            inputCase_ = value == null ? InputOneofCase.None : InputOneofCase.Ahtml2Data;
          }
        }

        /// <summary>
        /// Reads "" when the path is not the active case, so "" alone cannot tell an empty path
        /// from no input; use HasAhtml2Path or InputCase for that.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Ahtml2Path {
          get { return HasAhtml2Path ? (string) input_ : ""; }
          set {
            // CheckNotNull throws ArgumentNullException for null, so clear the path with
            // ClearAhtml2Path or ClearInput instead; a successful set replaces any Ahtml2Data.
            input_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            inputCase_ = InputOneofCase.Ahtml2Path;
          }
        }
        /// <summary>Gets whether the "ahtml2_path" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasAhtml2Path {
          get { return inputCase_ == InputOneofCase.Ahtml2Path; }
        }
        /// <summary> Clears the value of the oneof if it's currently set to "ahtml2_path" </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearAhtml2Path() {
          // The guard leaves an active Ahtml2Data in place; only a set path is removed.
          if (HasAhtml2Path) {
            ClearInput();
          }
        }

        /// <summary>
        /// Returns the live list, not a copy, so additions made by callers are serialized directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> Ahtml2Ranges {
          get { return ahtml2Ranges_; }
        }

        /// <summary>
        /// Tells which oneof member input_ currently holds; equality, hashing and merging all
        /// branch on it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InputOneofCase InputCase {
          get { return inputCase_; }
        }

        /// <summary>
        /// Resets both halves of the oneof together, so no getter can see a stale value under the
        /// wrong case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearInput() {
          inputCase_ = InputOneofCase.None;
          input_ = null;
        }

        /// <summary>
        /// The "as" cast yields null for other types, and the typed overload returns false for
        /// null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ConvertAhtmlToAtext);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ConvertAhtmlToAtext other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares through the getters, so an inactive member reads null or "" on both sides and
          // counts as equal.
          if (!object.Equals(Ahtml2Data, other.Ahtml2Data)) return false;
          if (Ahtml2Path != other.Ahtml2Path) return false;
          // RepeatedField equality compares the lists element by element in order, so the same
          // ranges in a different order are not equal.
          if(!ahtml2Ranges_.Equals(other.ahtml2Ranges_)) return false;
          // This check separates a set empty path from no input at all; both read null and ""
          // through the getters, but their cases differ.
          if (InputCase != other.InputCase) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Combines the parts with XOR starting from 1. Equal messages always hash alike, but
          // different ones can collide.
          int hash = 1;
          if (inputCase_ == InputOneofCase.Ahtml2Data) hash ^= Ahtml2Data.GetHashCode();
          if (HasAhtml2Path) hash ^= Ahtml2Path.GetHashCode();
          hash ^= ahtml2Ranges_.GetHashCode();
          // The case is folded in so that an empty set path hashes differently from no input,
          // matching the case check in Equals.
          hash ^= (int) inputCase_;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        /// <summary>
        /// Get a diagnostic string which can be human-readable or machine-readable.
        /// </summary>
        /// <returns></returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Produces JSON through the library's diagnostic formatter.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // WriteRawMessage calls InternalWriteTo below with a write context wrapping this stream.
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Fields are written in number order (1, 2, then 3) and unknown fields last;
          // CalculateSize must count exactly the same parts.
          if (inputCase_ == InputOneofCase.Ahtml2Data) {
            // Tag 10 marks field 1 as length-delimited, and WriteMessage then writes the InputData
            // length followed by its body.
            output.WriteRawTag(10);
            output.WriteMessage(Ahtml2Data);
          }
          if (HasAhtml2Path) {
            // Tag 18 marks field 2; WriteString writes the UTF-8 byte length and then the bytes.
            output.WriteRawTag(18);
            output.WriteString(Ahtml2Path);
          }
          // Writes tag 26 and one length-delimited body for each range; an empty list writes
          // nothing.
          ahtml2Ranges_.WriteTo(ref output, _repeated_ahtml2Ranges_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // Each tag here costs one byte because 10 and 18 are below 128. For example, only
          // Ahtml2Path = "abc" with no ranges or unknown fields gives 1 + (1 length byte + 3) = 5
          // bytes.
          int size = 0;
          if (inputCase_ == InputOneofCase.Ahtml2Data) {
            // ComputeMessageSize already includes the length prefix of the nested InputData.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ahtml2Data);
          }
          if (HasAhtml2Path) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Ahtml2Path);
          }
          // Adds each range's one-byte tag, length prefix and body.
          size += ahtml2Ranges_.CalculateSize(_repeated_ahtml2Ranges_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ConvertAhtmlToAtext other) {
          // A null source leaves this message unchanged.
          if (other == null) {
            return;
          }
          // Ranges are appended, not replaced or de-duplicated; merging two messages with two
          // ranges each leaves four.
          ahtml2Ranges_.Add(other.ahtml2Ranges_);
          switch (other.InputCase) {
            case InputOneofCase.Ahtml2Data:
              // When this message holds a path or nothing, the getter yields null, so a new
              // InputData is created and replaces the path; the source data is then merged into it
              // field by field.
              if (Ahtml2Data == null) {
                Ahtml2Data = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.Types.InputData();
              }
              Ahtml2Data.MergeFrom(other.Ahtml2Data);
              break;
            case InputOneofCase.Ahtml2Path:
              // A source path overwrites any current path and also drops any current Ahtml2Data.
              Ahtml2Path = other.Ahtml2Path;
              break;
          }

          // Unknown fields from the source are added to this message's set.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // ReadRawMessage drives the InternalMergeFrom loop below, so reading from a stream
          // merges into existing content instead of resetting it.
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Tag loop for this message: it stops on the end of input or an end-group tag, and it
        /// merges repeated occurrences the same way the TextRequest loop does.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        } else switch(tag) {
            default:
              // Unlisted tags, including field numbers 1 to 3 sent with an unexpected wire type,
              // are kept in _unknownFields.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.Types.InputData subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.Types.InputData();
              // Existing Ahtml2Data is folded in only while it is the active case; a path set
              // earlier is simply replaced by the new data.
              if (inputCase_ == global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.InputOneofCase.Ahtml2Data) {
                subBuilder.MergeFrom(Ahtml2Data);
              }
              input.ReadMessage(subBuilder);
              Ahtml2Data = subBuilder;
              break;
            }
            case 18: {
              // The last path occurrence wins, and it replaces any Ahtml2Data read earlier in the
              // same input.
              Ahtml2Path = input.ReadString();
              break;
            }
            case 26: {
              // Appends each TextRange read from the wire after the entries already in the list.
              ahtml2Ranges_.AddEntriesFrom(ref input, _repeated_ahtml2Ranges_codec);
              break;
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the ConvertAhtmlToAtext message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static partial class Types {
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed partial class InputData : pb::IMessage<InputData>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Stays null until an unlisted field is merged; hashing tests for null before using
            /// it.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;

            /// <summary>
            /// Static factory used when InputData is parsed as field 1 of ConvertAhtmlToAtext.
            /// </summary>
            private static readonly pb::MessageParser<InputData> _parser = new pb::MessageParser<InputData>(() => new InputData());

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pb::MessageParser<InputData> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Looks up the first message type nested in ConvertAhtmlToAtext's descriptor.
              get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public InputData() {
            }

            /// <summary>
            /// The document bytes are shared, which is enough because a ByteString cannot change,
            /// while the image list is cloned entry by entry.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public InputData(InputData other) : this() {
              documentData_ = other.documentData_;
              imageInfos_ = other.imageInfos_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public InputData Clone() {
              return new InputData(this);
            }

            /// <summary>Field number for the "document_data" field.</summary>
            public const int DocumentDataFieldNumber = 1;
            /// <summary>
            /// Starts as the empty ByteString, so DocumentData never reads null.
            /// </summary>
            private pb::ByteString documentData_ = pb::ByteString.Empty;
            /// <summary>
            /// Document body with inline AHTML data.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public pb::ByteString DocumentData {
              get { return documentData_; }
              set {
                // Null is rejected with ArgumentNullException; assign ByteString.Empty to clear
                // the data.
                documentData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "image_infos" field.</summary>
            public const int ImageInfosFieldNumber = 2;
            /// <summary>
            /// The list object is only assigned during construction; callers change its contents
            /// through ImageInfos.
            /// </summary>
            private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo> imageInfos_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo>();
            /// <summary>
            /// Image file infos.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo> ImageInfos {
              // Returns the live list rather than a copy.
              get { return imageInfos_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              // Non-InputData arguments become null and so compare as not equal.
              return Equals(other as InputData);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(InputData other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // ByteString equality compares the byte contents, not the references.
              if (DocumentData != other.DocumentData) return false;
              if(!imageInfos_.Equals(other.imageInfos_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              // Empty data adds nothing to the hash; equality treats all empty values as the same,
              // so the two methods stay consistent.
              if (DocumentData.Length != 0) hash ^= DocumentData.GetHashCode();
              hash ^= imageInfos_.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            /// <summary>
            /// Get a diagnostic string which can be human-readable or machine-readable.
            /// </summary>
            /// <returns></returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              // Produces JSON through the library's diagnostic formatter.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // Hands this message to the stream's raw message writer.
              output.WriteRawMessage(this);
            }
          }
        }
        #endregion

      }
    }
    #endregion

  }

}

#endregion Designer generated code
