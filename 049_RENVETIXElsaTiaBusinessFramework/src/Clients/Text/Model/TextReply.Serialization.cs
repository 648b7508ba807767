/*
 * Encodes, sizes and merges the TextReply protobuf message, whose payload is a oneof holding at
 * most one of 25 nested reply messages, numbered as fields 1 to 25. The private replyCase_ value
 * picks the single branch that InternalWriteTo writes, CalculateSize counts and the typed
 * MergeFrom copies, and _unknownFields carries bytes for fields this type does not recognise
 * through all three. CalculateSize must report exactly the bytes InternalWriteTo emits, so the two
 * methods change together whenever a field is added, renumbered or dropped. The stream overload of
 * MergeFrom hands parsing to the protobuf runtime, which fills this same instance.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  public sealed partial class TextReply : pb::IMessage<TextReply>
      , pb::IBufferMessage {
    /// <summary>
    /// Writes the message in protobuf wire format. Because replyCase_ holds one case at a time, at
    /// most one of the 25 if blocks fires: it writes a tag and then a length-prefixed submessage.
    /// If no case is set, nothing from the oneof is written. The blocks run in field-number order,
    /// and preserved unknown fields always come last.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each raw tag is (field number << 3) | 2, where wire type 2 means length-delimited. For
      // field 1 that gives (1 << 3) | 2 = 10. WriteMessage then writes the submessage's byte
      // length as a varint, followed by the submessage itself.
      if (replyCase_ == ReplyOneofCase.ConvertAhtmlToAtext) {
        output.WriteRawTag(10);
        output.WriteMessage(ConvertAhtmlToAtext);
      }
      // Field 2 follows the same rule: (2 << 3) | 2 = 18. Each later field adds 8 to the tag.
      if (replyCase_ == ReplyOneofCase.ConvertAtextToAhtml) {
        output.WriteRawTag(18);
        output.WriteMessage(ConvertAtextToAhtml);
      }
      if (replyCase_ == ReplyOneofCase.LoadDocument) {
        output.WriteRawTag(26);
        output.WriteMessage(LoadDocument);
      }
      if (replyCase_ == ReplyOneofCase.LoadDocumentRanges) {
        output.WriteRawTag(34);
        output.WriteMessage(LoadDocumentRanges);
      }
      if (replyCase_ == ReplyOneofCase.SaveDocument) {
        output.WriteRawTag(42);
        output.WriteMessage(SaveDocument);
      }
      if (replyCase_ == ReplyOneofCase.ImportDocument) {
        output.WriteRawTag(50);
        output.WriteMessage(ImportDocument);
      }
      if (replyCase_ == ReplyOneofCase.ImportTranscript) {
        output.WriteRawTag(58);
        output.WriteMessage(ImportTranscript);
      }
      if (replyCase_ == ReplyOneofCase.ImportSurveyStart) {
        output.WriteRawTag(66);
        output.WriteMessage(ImportSurveyStart);
      }
      if (replyCase_ == ReplyOneofCase.ImportSurveyUpdate) {
        output.WriteRawTag(74);
        output.WriteMessage(ImportSurveyUpdate);
      }
      if (replyCase_ == ReplyOneofCase.ImportSurveyFinish) {
        output.WriteRawTag(82);
        output.WriteMessage(ImportSurveyFinish);
      }
      if (replyCase_ == ReplyOneofCase.ImportSocialNetworkComments) {
        output.WriteRawTag(90);
        output.WriteMessage(ImportSocialNetworkComments);
      }
      if (replyCase_ == ReplyOneofCase.ConvertReferenceManagerDocument) {
        output.WriteRawTag(98);
        output.WriteMessage(ConvertReferenceManagerDocument);
      }
      // Field 13 gives (13 << 3) | 2 = 106, which still fits in a single tag byte.
      if (replyCase_ == ReplyOneofCase.ConvertDocumentToPdf) {
        output.WriteRawTag(106);
        output.WriteMessage(ConvertDocumentToPdf);
      }
      if (replyCase_ == ReplyOneofCase.ExportDocument) {
        output.WriteRawTag(114);
        output.WriteMessage(ExportDocument);
      }
      // Field 15 is the last one whose tag fits in one byte: (15 << 3) | 2 = 122, which is below
      // 128.
      if (replyCase_ == ReplyOneofCase.UrlForImageData) {
        output.WriteRawTag(122);
        output.WriteMessage(UrlForImageData);
      }
      // From field 16 on, the tag is 128 or more, so its varint takes two bytes. (16 << 3) | 2 =
      // 130 splits into the low seven bits 2 with the continuation bit set, giving 130, and then
      // the remaining high part 1. So the bytes are 130, 1.
      if (replyCase_ == ReplyOneofCase.LookupTableForPdf) {
        output.WriteRawTag(130, 1);
        output.WriteMessage(LookupTableForPdf);
      }
      // Field 17 gives (17 << 3) | 2 = 138. Its low seven bits are 10; with the continuation bit
      // that is 138, followed by 1.
      if (replyCase_ == ReplyOneofCase.GenerateJson) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(GenerateJson);
      }
      if (replyCase_ == ReplyOneofCase.GenerateXml) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(GenerateXml);
      }
      if (replyCase_ == ReplyOneofCase.GetAvailableTranscriptionSeconds) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(GetAvailableTranscriptionSeconds);
      }
      if (replyCase_ == ReplyOneofCase.GetSupportedTranscriptionLanguages) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(GetSupportedTranscriptionLanguages);
      }
      if (replyCase_ == ReplyOneofCase.UploadMediaFileForTranscription) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(UploadMediaFileForTranscription);
      }
      if (replyCase_ == ReplyOneofCase.InternalGeneratePresignedUrlForUpload) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(InternalGeneratePresignedUrlForUpload);
      }
      if (replyCase_ == ReplyOneofCase.TranscribeMediaFile) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(TranscribeMediaFile);
      }
      if (replyCase_ == ReplyOneofCase.InternalTranscribeMediaFile) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(InternalTranscribeMediaFile);
      }
      // Field 25 gives (25 << 3) | 2 = 202, written as the two bytes 202, 1. It is the highest
      // field number written here.
      if (replyCase_ == ReplyOneofCase.ImportSurveyDocumentFinish) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(ImportSurveyDocumentFinish);
      }
      // Unknown fields are written back unchanged after the known branch. This lets data for
      // fields this type cannot read survive a parse-and-write round trip. A null set means none
      // were collected.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Returns the number of bytes InternalWriteTo will produce, branch for branch, including the
    /// tag, the length prefix and the payload. With no case set and no unknown fields, the result
    /// is 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // The leading 1 is the one-byte tag for fields 1 to 15. ComputeMessageSize adds the varint
      // length prefix to the submessage's own encoded size. For example, a 5-byte LoadDocument
      // costs 1 + 1 + 5 = 7 bytes.
      if (replyCase_ == ReplyOneofCase.ConvertAhtmlToAtext) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertAhtmlToAtext);
      }
      if (replyCase_ == ReplyOneofCase.ConvertAtextToAhtml) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertAtextToAhtml);
      }
      if (replyCase_ == ReplyOneofCase.LoadDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoadDocument);
      }
      // The branches are mutually exclusive because each compares against a different case, so at
      // most one of them adds to size.
      if (replyCase_ == ReplyOneofCase.LoadDocumentRanges) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoadDocumentRanges);
      }
      if (replyCase_ == ReplyOneofCase.SaveDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SaveDocument);
      }
      if (replyCase_ == ReplyOneofCase.ImportDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportDocument);
      }
      if (replyCase_ == ReplyOneofCase.ImportTranscript) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportTranscript);
      }
      if (replyCase_ == ReplyOneofCase.ImportSurveyStart) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyStart);
      }
      if (replyCase_ == ReplyOneofCase.ImportSurveyUpdate) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyUpdate);
      }
      if (replyCase_ == ReplyOneofCase.ImportSurveyFinish) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyFinish);
      }
      if (replyCase_ == ReplyOneofCase.ImportSocialNetworkComments) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSocialNetworkComments);
      }
      if (replyCase_ == ReplyOneofCase.ConvertReferenceManagerDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertReferenceManagerDocument);
      }
      if (replyCase_ == ReplyOneofCase.ConvertDocumentToPdf) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertDocumentToPdf);
      }
      if (replyCase_ == ReplyOneofCase.ExportDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExportDocument);
      }
      if (replyCase_ == ReplyOneofCase.UrlForImageData) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UrlForImageData);
      }
      // Fields 16 and above cost 2 tag bytes, matching the two-byte raw tags the writer emits. For
      // example, a 200-byte LookupTableForPdf costs 2 + 2 + 200 = 204, because a length of 200
      // needs a two-byte varint.
      if (replyCase_ == ReplyOneofCase.LookupTableForPdf) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LookupTableForPdf);
      }
      if (replyCase_ == ReplyOneofCase.GenerateJson) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GenerateJson);
      }
      if (replyCase_ == ReplyOneofCase.GenerateXml) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GenerateXml);
      }
      if (replyCase_ == ReplyOneofCase.GetAvailableTranscriptionSeconds) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetAvailableTranscriptionSeconds);
      }
      if (replyCase_ == ReplyOneofCase.GetSupportedTranscriptionLanguages) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetSupportedTranscriptionLanguages);
      }
      if (replyCase_ == ReplyOneofCase.UploadMediaFileForTranscription) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UploadMediaFileForTranscription);
      }
      if (replyCase_ == ReplyOneofCase.InternalGeneratePresignedUrlForUpload) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InternalGeneratePresignedUrlForUpload);
      }
      if (replyCase_ == ReplyOneofCase.TranscribeMediaFile) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TranscribeMediaFile);
      }
      if (replyCase_ == ReplyOneofCase.InternalTranscribeMediaFile) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InternalTranscribeMediaFile);
      }
      // Field 25 still uses a two-byte tag. Tags only grow to three bytes from field 2048 on,
      // where (2048 << 3) | 2 first reaches 16384.
      if (replyCase_ == ReplyOneofCase.ImportSurveyDocumentFinish) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyDocumentFinish);
      }
      // The unknown-field set reports its own encoded size, which already includes each field's
      // tag. Nothing extra is added for it.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another reply into this one using protobuf's oneof rule: the branch that is active in
    /// other is merged into the same-named branch here. A null other is ignored, and unknown fields
    /// from both sides are combined at the end.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TextReply other) {
      // A null argument returns without any change, rather than throwing.
      if (other == null) {
        return;
      }
      // Only other's active case is examined. If other has none of these 25 cases, no branch here
      // is touched and only the unknown fields are merged below.
      switch (other.ReplyCase) {
        case ReplyOneofCase.ConvertAhtmlToAtext:
          // When this side's property returns null, a new empty submessage is created so that
          // MergeFrom has a target. Otherwise, other's submessage is merged into the existing one
          // instead of replacing it.
          if (ConvertAhtmlToAtext == null) {
            ConvertAhtmlToAtext = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext();
          }
          // Merging reads only from other.ConvertAhtmlToAtext, which is the active branch there,
          // so other is not modified.
          ConvertAhtmlToAtext.MergeFrom(other.ConvertAhtmlToAtext);
          break;
        case ReplyOneofCase.ConvertAtextToAhtml:
          if (ConvertAtextToAhtml == null) {
            ConvertAtextToAhtml = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml();
          }
          ConvertAtextToAhtml.MergeFrom(other.ConvertAtextToAhtml);
          break;
        case ReplyOneofCase.LoadDocument:
          if (LoadDocument == null) {
            LoadDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument();
          }
          LoadDocument.MergeFrom(other.LoadDocument);
          break;
        case ReplyOneofCase.LoadDocumentRanges:
          if (LoadDocumentRanges == null) {
            LoadDocumentRanges = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges();
          }
          LoadDocumentRanges.MergeFrom(other.LoadDocumentRanges);
          break;
        case ReplyOneofCase.SaveDocument:
          if (SaveDocument == null) {
            SaveDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument();
          }
          SaveDocument.MergeFrom(other.SaveDocument);
          break;
        case ReplyOneofCase.ImportDocument:
          if (ImportDocument == null) {
            ImportDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument();
          }
          ImportDocument.MergeFrom(other.ImportDocument);
          break;
        case ReplyOneofCase.ImportTranscript:
          if (ImportTranscript == null) {
            ImportTranscript = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript();
          }
          ImportTranscript.MergeFrom(other.ImportTranscript);
          break;
        case ReplyOneofCase.ImportSurveyStart:
          if (ImportSurveyStart == null) {
            ImportSurveyStart = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart();
          }
          ImportSurveyStart.MergeFrom(other.ImportSurveyStart);
          break;
        case ReplyOneofCase.ImportSurveyUpdate:
          if (ImportSurveyUpdate == null) {
            ImportSurveyUpdate = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate();
          }
          ImportSurveyUpdate.MergeFrom(other.ImportSurveyUpdate);
          break;
        case ReplyOneofCase.ImportSurveyFinish:
          if (ImportSurveyFinish == null) {
            ImportSurveyFinish = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish();
          }
          ImportSurveyFinish.MergeFrom(other.ImportSurveyFinish);
          break;
        case ReplyOneofCase.ImportSocialNetworkComments:
          if (ImportSocialNetworkComments == null) {
            ImportSocialNetworkComments = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments();
          }
          ImportSocialNetworkComments.MergeFrom(other.ImportSocialNetworkComments);
          break;
        case ReplyOneofCase.ConvertReferenceManagerDocument:
          if (ConvertReferenceManagerDocument == null) {
            ConvertReferenceManagerDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument();
          }
          ConvertReferenceManagerDocument.MergeFrom(other.ConvertReferenceManagerDocument);
          break;
        case ReplyOneofCase.ConvertDocumentToPdf:
          if (ConvertDocumentToPdf == null) {
            ConvertDocumentToPdf = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf();
          }
          ConvertDocumentToPdf.MergeFrom(other.ConvertDocumentToPdf);
          break;
        case ReplyOneofCase.ExportDocument:
          if (ExportDocument == null) {
            ExportDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument();
          }
          ExportDocument.MergeFrom(other.ExportDocument);
          break;
        case ReplyOneofCase.UrlForImageData:
          if (UrlForImageData == null) {
            UrlForImageData = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData();
          }
          UrlForImageData.MergeFrom(other.UrlForImageData);
          break;
        // This case repeats the same create-if-null-then-merge step for field 16. The tag width
        // used elsewhere plays no part in merging.
        case ReplyOneofCase.LookupTableForPdf:
          if (LookupTableForPdf == null) {
            LookupTableForPdf = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf();
          }
          LookupTableForPdf.MergeFrom(other.LookupTableForPdf);
          break;
        case ReplyOneofCase.GenerateJson:
          if (GenerateJson == null) {
            GenerateJson = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson();
          }
          GenerateJson.MergeFrom(other.GenerateJson);
          break;
        case ReplyOneofCase.GenerateXml:
          if (GenerateXml == null) {
            GenerateXml = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml();
          }
          GenerateXml.MergeFrom(other.GenerateXml);
          break;
        case ReplyOneofCase.GetAvailableTranscriptionSeconds:
          if (GetAvailableTranscriptionSeconds == null) {
            GetAvailableTranscriptionSeconds = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds();
          }
          GetAvailableTranscriptionSeconds.MergeFrom(other.GetAvailableTranscriptionSeconds);
          break;
        case ReplyOneofCase.GetSupportedTranscriptionLanguages:
          if (GetSupportedTranscriptionLanguages == null) {
            GetSupportedTranscriptionLanguages = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages();
          }
          GetSupportedTranscriptionLanguages.MergeFrom(other.GetSupportedTranscriptionLanguages);
          break;
        case ReplyOneofCase.UploadMediaFileForTranscription:
          if (UploadMediaFileForTranscription == null) {
            UploadMediaFileForTranscription = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription();
          }
          UploadMediaFileForTranscription.MergeFrom(other.UploadMediaFileForTranscription);
          break;
        case ReplyOneofCase.InternalGeneratePresignedUrlForUpload:
          if (InternalGeneratePresignedUrlForUpload == null) {
            InternalGeneratePresignedUrlForUpload = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload();
          }
          InternalGeneratePresignedUrlForUpload.MergeFrom(other.InternalGeneratePresignedUrlForUpload);
          break;
        // As in every case, the null check, the constructor and the MergeFrom call all name the
        // same property, so the data lands in the branch matching other's case.
        case ReplyOneofCase.TranscribeMediaFile:
          if (TranscribeMediaFile == null) {
            TranscribeMediaFile = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile();
          }
          TranscribeMediaFile.MergeFrom(other.TranscribeMediaFile);
          break;
        case ReplyOneofCase.InternalTranscribeMediaFile:
          if (InternalTranscribeMediaFile == null) {
            InternalTranscribeMediaFile = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile();
          }
          InternalTranscribeMediaFile.MergeFrom(other.InternalTranscribeMediaFile);
          break;
        // Field 25 is the last case. A case value not listed here falls through the switch with no
        // branch merged.
        case ReplyOneofCase.ImportSurveyDocumentFinish:
          if (ImportSurveyDocumentFinish == null) {
            ImportSurveyDocumentFinish = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish();
          }
          ImportSurveyDocumentFinish.MergeFrom(other.ImportSurveyDocumentFinish);
          break;
      }

      // UnknownFieldSet.MergeFrom returns the set to keep from now on, which is a new one when
      // this side had none, so its result is stored back into _unknownFields. This line runs even
      // when other had no oneof case, so other's unrecognised fields are never dropped.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses wire-format bytes from a coded stream into this instance. Existing contents are
    /// combined with what is read rather than cleared first, as with the typed MergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the stream: ReadRawMessage reads fields from input and merges each one into
      // this message through the IBufferMessage implementation the class declares.
      input.ReadRawMessage(this);
    }
  }
}
#endregion
