/*
 * Serializes and merges a request message that carries at most one of twenty-five operation
 * payloads, chosen by a oneof whose active member is held in requestCase_. InternalWriteTo writes
 * the active member as a length-delimited field. CalculateSize predicts the same byte count so the
 * protobuf runtime can size buffers and length prefixes before writing. MergeFrom(TextRequest)
 * copies another request's active member into this one, creating the target payload when it reads
 * null, and MergeFrom(CodedInputStream) routes wire parsing through the buffer-based reader.
 * Unknown fields are kept in _unknownFields and are written, sized and merged alongside the oneof
 * member, so fields outside this schema survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  /// <summary>
  /// <RootMessage>TextRequest</RootMessage>
  /// </summary>
  public sealed partial class TextRequest : pb::IMessage<TextRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Identifies which oneof member is populated, and None (0) means no payload is set. Every
    /// other value matches the member's protobuf field number, which the tags in InternalWriteTo
    /// encode. For example, LoadDocument = 3 gives the tag 3 &lt;&lt; 3 | 2 = 26, and
    /// ImportSurveyDocumentFinish = 25 gives 202.
    /// </summary>
    public enum RequestOneofCase {
      None = 0,
      ConvertAhtmlToAtext = 1,
      ConvertAtextToAhtml = 2,
      LoadDocument = 3,
      LoadDocumentRanges = 4,
      SaveDocument = 5,
      ImportDocument = 6,
      ImportTranscript = 7,
      ImportSurveyStart = 8,
      ImportSurveyUpdate = 9,
      ImportSurveyFinish = 10,
      ImportSocialNetworkComments = 11,
      ConvertReferenceManagerDocument = 12,
      ConvertDocumentToPdf = 13,
      ExportDocument = 14,
      UrlForImageData = 15,
      LookupTableForPdf = 16,
      GenerateJson = 17,
      GenerateXml = 18,
      GetAvailableTranscriptionSeconds = 19,
      GetSupportedTranscriptionLanguages = 20,
      UploadMediaFileForTranscription = 21,
      InternalGeneratePresignedUrlForUpload = 22,
      TranscribeMediaFile = 23,
      InternalTranscribeMediaFile = 24,
      ImportSurveyDocumentFinish = 25,
    }

    /// <summary>
    /// Writes at most one payload, because requestCase_ holds a single value and each branch tests
    /// a different case. When the case is None, only unknown fields are written, so an empty
    /// request can serialize to zero bytes. Each branch writes the tag first, then WriteMessage
    /// writes the sub-message preceded by its varint length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (requestCase_ == RequestOneofCase.ConvertAhtmlToAtext) {
        output.WriteRawTag((int) ImportSurveyFinishFieldNumber);
        output.WriteMessage(ConvertAhtmlToAtext);
      }
      if (requestCase_ == RequestOneofCase.ConvertAtextToAhtml) {
        output.WriteRawTag((int) GenerateXmlFieldNumber);
        output.WriteMessage(ConvertAtextToAhtml);
      }
      if (requestCase_ == RequestOneofCase.LoadDocument) {
        // A tag is the field number shifted left three bits, ORed with wire type 2 for a
        // length-delimited message. Field 3 therefore gives 3 * 8 + 2 = 26. Fields 1 to 15 yield
        // tags below 128, so each fits in one varint byte.
        output.WriteRawTag(26);
        output.WriteMessage(LoadDocument);
      }
      if (requestCase_ == RequestOneofCase.LoadDocumentRanges) {
        output.WriteRawTag(34);
        output.WriteMessage(LoadDocumentRanges);
      }
      if (requestCase_ == RequestOneofCase.SaveDocument) {
        output.WriteRawTag(42);
        output.WriteMessage(SaveDocument);
      }
      if (requestCase_ == RequestOneofCase.ImportDocument) {
        output.WriteRawTag(50);
        output.WriteMessage(ImportDocument);
      }
      if (requestCase_ == RequestOneofCase.ImportTranscript) {
        output.WriteRawTag(58);
        output.WriteMessage(ImportTranscript);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyStart) {
        output.WriteRawTag(66);
        output.WriteMessage(ImportSurveyStart);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyUpdate) {
        output.WriteRawTag(74);
        output.WriteMessage(ImportSurveyUpdate);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyFinish) {
        output.WriteRawTag(82);
        output.WriteMessage(ImportSurveyFinish);
      }
      if (requestCase_ == RequestOneofCase.ImportSocialNetworkComments) {
        output.WriteRawTag(90);
        output.WriteMessage(ImportSocialNetworkComments);
      }
      if (requestCase_ == RequestOneofCase.ConvertReferenceManagerDocument) {
        output.WriteRawTag(98);
        output.WriteMessage(ConvertReferenceManagerDocument);
      }
      if (requestCase_ == RequestOneofCase.ConvertDocumentToPdf) {
        output.WriteRawTag(106);
        output.WriteMessage(ConvertDocumentToPdf);
      }
      if (requestCase_ == RequestOneofCase.ExportDocument) {
        output.WriteRawTag(114);
        output.WriteMessage(ExportDocument);
      }
      if (requestCase_ == RequestOneofCase.UrlForImageData) {
        output.WriteRawTag(122);
        output.WriteMessage(UrlForImageData);
      }
      if (requestCase_ == RequestOneofCase.LookupTableForPdf) {
        // From field 16 on, the tag no longer fits in seven bits and is written as a two-byte
        // varint. Here 16 * 8 + 2 = 130. Its low seven bits are 2, and setting the continuation
        // bit gives 130 as the first byte. The second byte is 130 >> 7 = 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(LookupTableForPdf);
      }
      if (requestCase_ == RequestOneofCase.GenerateJson) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(GenerateJson);
      }
      if (requestCase_ == RequestOneofCase.GenerateXml) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(GenerateXml);
      }
      if (requestCase_ == RequestOneofCase.GetAvailableTranscriptionSeconds) {
        // Field 19 follows the same rule: 19 * 8 + 2 = 154. Its low seven bits are 26, plus the
        // continuation bit 128 gives 154, and 154 >> 7 = 1 is the second byte.
        output.WriteRawTag(154, 1);
        output.WriteMessage(GetAvailableTranscriptionSeconds);
      }
      if (requestCase_ == RequestOneofCase.GetSupportedTranscriptionLanguages) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(GetSupportedTranscriptionLanguages);
      }
      if (requestCase_ == RequestOneofCase.UploadMediaFileForTranscription) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(UploadMediaFileForTranscription);
      }
      if (requestCase_ == RequestOneofCase.InternalGeneratePresignedUrlForUpload) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(InternalGeneratePresignedUrlForUpload);
      }
      if (requestCase_ == RequestOneofCase.TranscribeMediaFile) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(TranscribeMediaFile);
      }
      if (requestCase_ == RequestOneofCase.InternalTranscribeMediaFile) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(InternalTranscribeMediaFile);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyDocumentFinish) {
        // Field 25 is the highest number here: 25 * 8 + 2 = 202, encoded as 202 (low bits 74 plus
        // continuation bit 128) followed by 1.
        output.WriteRawTag(202, 1);
        output.WriteMessage(ImportSurveyDocumentFinish);
      }
      // Unknown fields are written after the known member, so fields this schema does not
      // recognize, kept from an earlier parse or merge, are emitted again unchanged. When none
      // were stored the reference is null and nothing extra is written.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Returns the exact byte count InternalWriteTo will produce, and the two must stay in step. A
    /// tag or member added to one without the other would make computed length prefixes disagree
    /// with the bytes actually written, corrupting enclosing messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // ComputeMessageSize counts the nested message plus its varint length prefix. The leading 1
      // is the single tag byte used by fields 1 to 15.
      if (requestCase_ == RequestOneofCase.ConvertAhtmlToAtext) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertAhtmlToAtext);
      }
      if (requestCase_ == RequestOneofCase.ConvertAtextToAhtml) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertAtextToAhtml);
      }
      if (requestCase_ == RequestOneofCase.LoadDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoadDocument);
      }
      if (requestCase_ == RequestOneofCase.LoadDocumentRanges) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoadDocumentRanges);
      }
      if (requestCase_ == RequestOneofCase.SaveDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SaveDocument);
      }
      if (requestCase_ == RequestOneofCase.ImportDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportDocument);
      }
      if (requestCase_ == RequestOneofCase.ImportTranscript) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportTranscript);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyStart) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyStart);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyUpdate) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyUpdate);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyFinish) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyFinish);
      }
      if (requestCase_ == RequestOneofCase.ImportSocialNetworkComments) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImportSocialNetworkComments);
      }
      if (requestCase_ == RequestOneofCase.ConvertReferenceManagerDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertReferenceManagerDocument);
      }
      if (requestCase_ == RequestOneofCase.ConvertDocumentToPdf) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConvertDocumentToPdf);
      }
      if (requestCase_ == RequestOneofCase.ExportDocument) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExportDocument);
      }
      if (requestCase_ == RequestOneofCase.UrlForImageData) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UrlForImageData);
      }
      if (requestCase_ == RequestOneofCase.LookupTableForPdf) {
        // Fields 16 and above add 2 instead of 1, because their tags take two varint bytes, for
        // example 130, 1 for field 16.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LookupTableForPdf);
      }
      if (requestCase_ == RequestOneofCase.GenerateJson) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GenerateJson);
      }
      if (requestCase_ == RequestOneofCase.GenerateXml) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GenerateXml);
      }
      if (requestCase_ == RequestOneofCase.GetAvailableTranscriptionSeconds) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetAvailableTranscriptionSeconds);
      }
      if (requestCase_ == RequestOneofCase.GetSupportedTranscriptionLanguages) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetSupportedTranscriptionLanguages);
      }
      if (requestCase_ == RequestOneofCase.UploadMediaFileForTranscription) {
        // Two-byte tags cover field numbers up to 2047, since 2047 * 8 + 2 = 16378 stays below
        // 16384. A member numbered 2048 or higher would need a three-byte tag and a larger
        // constant here.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UploadMediaFileForTranscription);
      }
      if (requestCase_ == RequestOneofCase.InternalGeneratePresignedUrlForUpload) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InternalGeneratePresignedUrlForUpload);
      }
      if (requestCase_ == RequestOneofCase.TranscribeMediaFile) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TranscribeMediaFile);
      }
      if (requestCase_ == RequestOneofCase.InternalTranscribeMediaFile) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InternalTranscribeMediaFile);
      }
      if (requestCase_ == RequestOneofCase.ImportSurveyDocumentFinish) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ImportSurveyDocumentFinish);
      }
      // Unknown fields contribute their own encoded size, tags included. A null set adds nothing.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // With no member set and no unknown fields the result is 0, which matches the empty output
      // of InternalWriteTo.
      return size;
    }

    /// <summary>
    /// Merges another request into this one. Only other's active member is considered, and its
    /// values are passed to the nested payload's own MergeFrom rather than assigned by reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TextRequest other) {
      // A null source is ignored rather than throwing, leaving this request unchanged.
      if (other == null) {
        return;
      }
      // When other.RequestCase is None, no case label matches. No payload is touched, and only the
      // unknown fields below are merged.
      switch (other.RequestCase) {
        case RequestOneofCase.ConvertAhtmlToAtext:
          // A new empty payload is created only when the property reads null. Otherwise the
          // payload already held is passed on, so its existing values take part in the nested
          // merge.
          if (ConvertAhtmlToAtext == null) {
            ConvertAhtmlToAtext = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext();
          }
          // The nested MergeFrom does the actual copying, following protobuf merge rules for the
          // payload type. Because of this, the payload of other and the payload here stay separate
          // objects after the merge.
          ConvertAhtmlToAtext.MergeFrom(other.ConvertAhtmlToAtext);
          break;
        case RequestOneofCase.ConvertAtextToAhtml:
          if (ConvertAtextToAhtml == null) {
            ConvertAtextToAhtml = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAtextToAhtml();
          }
          ConvertAtextToAhtml.MergeFrom(other.ConvertAtextToAhtml);
          break;
        case RequestOneofCase.LoadDocument:
          if (LoadDocument == null) {
            LoadDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocument();
          }
          LoadDocument.MergeFrom(other.LoadDocument);
          break;
        case RequestOneofCase.LoadDocumentRanges:
          if (LoadDocumentRanges == null) {
            LoadDocumentRanges = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocumentRanges();
          }
          LoadDocumentRanges.MergeFrom(other.LoadDocumentRanges);
          break;
        case RequestOneofCase.SaveDocument:
          if (SaveDocument == null) {
            SaveDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.SaveDocument();
          }
          SaveDocument.MergeFrom(other.SaveDocument);
          break;
        case RequestOneofCase.ImportDocument:
          if (ImportDocument == null) {
            ImportDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportDocument();
          }
          ImportDocument.MergeFrom(other.ImportDocument);
          break;
        case RequestOneofCase.ImportTranscript:
          if (ImportTranscript == null) {
            ImportTranscript = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportTranscript();
          }
          ImportTranscript.MergeFrom(other.ImportTranscript);
          break;
        case RequestOneofCase.ImportSurveyStart:
          if (ImportSurveyStart == null) {
            ImportSurveyStart = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyStart();
          }
          ImportSurveyStart.MergeFrom(other.ImportSurveyStart);
          break;
        case RequestOneofCase.ImportSurveyUpdate:
          if (ImportSurveyUpdate == null) {
            ImportSurveyUpdate = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyUpdate();
          }
          ImportSurveyUpdate.MergeFrom(other.ImportSurveyUpdate);
          break;
        case RequestOneofCase.ImportSurveyFinish:
          if (ImportSurveyFinish == null) {
            ImportSurveyFinish = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyFinish();
          }
          ImportSurveyFinish.MergeFrom(other.ImportSurveyFinish);
          break;
        case RequestOneofCase.ImportSocialNetworkComments:
          if (ImportSocialNetworkComments == null) {
            ImportSocialNetworkComments = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSocialNetworkComments();
          }
          ImportSocialNetworkComments.MergeFrom(other.ImportSocialNetworkComments);
          break;
        case RequestOneofCase.ConvertReferenceManagerDocument:
          if (ConvertReferenceManagerDocument == null) {
            ConvertReferenceManagerDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertReferenceManagerDocument();
          }
          ConvertReferenceManagerDocument.MergeFrom(other.ConvertReferenceManagerDocument);
          break;
        case RequestOneofCase.ConvertDocumentToPdf:
          if (ConvertDocumentToPdf == null) {
            ConvertDocumentToPdf = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertDocumentToPdf();
          }
          ConvertDocumentToPdf.MergeFrom(other.ConvertDocumentToPdf);
          break;
        case RequestOneofCase.ExportDocument:
          if (ExportDocument == null) {
            ExportDocument = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ExportDocument();
          }
          ExportDocument.MergeFrom(other.ExportDocument);
          break;
        case RequestOneofCase.UrlForImageData:
          if (UrlForImageData == null) {
            UrlForImageData = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UrlForImageData();
          }
          UrlForImageData.MergeFrom(other.UrlForImageData);
          break;
        case RequestOneofCase.LookupTableForPdf:
          if (LookupTableForPdf == null) {
            LookupTableForPdf = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LookupTableForPdf();
          }
          LookupTableForPdf.MergeFrom(other.LookupTableForPdf);
          break;
        case RequestOneofCase.GenerateJson:
          if (GenerateJson == null) {
            GenerateJson = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateJson();
          }
          GenerateJson.MergeFrom(other.GenerateJson);
          break;
        case RequestOneofCase.GenerateXml:
          if (GenerateXml == null) {
            GenerateXml = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateXml();
          }
          GenerateXml.MergeFrom(other.GenerateXml);
          break;
        case RequestOneofCase.GetAvailableTranscriptionSeconds:
          if (GetAvailableTranscriptionSeconds == null) {
            GetAvailableTranscriptionSeconds = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetAvailableTranscriptionSeconds();
          }
          GetAvailableTranscriptionSeconds.MergeFrom(other.GetAvailableTranscriptionSeconds);
          break;
        case RequestOneofCase.GetSupportedTranscriptionLanguages:
          if (GetSupportedTranscriptionLanguages == null) {
            GetSupportedTranscriptionLanguages = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetSupportedTranscriptionLanguages();
          }
          GetSupportedTranscriptionLanguages.MergeFrom(other.GetSupportedTranscriptionLanguages);
          break;
        case RequestOneofCase.UploadMediaFileForTranscription:
          if (UploadMediaFileForTranscription == null) {
            UploadMediaFileForTranscription = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UploadMediaFileForTranscription();
          }
          UploadMediaFileForTranscription.MergeFrom(other.UploadMediaFileForTranscription);
          break;
        case RequestOneofCase.InternalGeneratePresignedUrlForUpload:
          if (InternalGeneratePresignedUrlForUpload == null) {
            InternalGeneratePresignedUrlForUpload = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalGeneratePresignedUrlForUpload();
          }
          InternalGeneratePresignedUrlForUpload.MergeFrom(other.InternalGeneratePresignedUrlForUpload);
          break;
        case RequestOneofCase.TranscribeMediaFile:
          if (TranscribeMediaFile == null) {
            TranscribeMediaFile = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.TranscribeMediaFile();
          }
          TranscribeMediaFile.MergeFrom(other.TranscribeMediaFile);
          break;
        case RequestOneofCase.InternalTranscribeMediaFile:
          if (InternalTranscribeMediaFile == null) {
            InternalTranscribeMediaFile = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalTranscribeMediaFile();
          }
          InternalTranscribeMediaFile.MergeFrom(other.InternalTranscribeMediaFile);
          break;
        // The last case follows the same pattern as the others. A new oneof member needs a
        // matching case here, a branch in InternalWriteTo and a branch in CalculateSize, all using
        // the same field number and tag width.
        case RequestOneofCase.ImportSurveyDocumentFinish:
          if (ImportSurveyDocumentFinish == null) {
            ImportSurveyDocumentFinish = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyDocumentFinish();
          }
          ImportSurveyDocumentFinish.MergeFrom(other.ImportSurveyDocumentFinish);
          break;
      }

      // UnknownFieldSet.MergeFrom returns a combined set and accepts null on either side. Unknown
      // fields from other are added to any already held here instead of replacing them.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses wire bytes into this message by handing the stream to ReadRawMessage, which reads
    /// through the buffer-based merge path of IBufferMessage. Fields already set here are merged
    /// with what is read, not cleared first, so a fresh instance is needed for a plain parse.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

  }

}
#endregion Designer generated code
