/*
 * Holds a single request whose one "Request" slot carries exactly one of twenty-five payload
 * kinds, or nothing. All payload properties share the private object request_ and the tag
 * requestCase_. Each setter writes the value and the tag together, and each getter returns the
 * value only while the tag names it, so assigning any payload replaces whatever was held before.
 * Cloning, equality and hashing all dispatch on that tag and also carry the unknown-field set, so
 * data the class cannot name survives a copy and takes part in comparison. Type metadata comes
 * from the first message type of the reflection descriptor, and writing goes through the protobuf
 * output stream's raw-message path.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  /// <summary>
  ///PROTOBUF REQUESTS RELATED TO TEXT MESSAGES
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TextRequest : pb::IMessage<TextRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds fields whose numbers match none of the twenty-five known ones. It can be null, which
    /// is why GetHashCode checks it before hashing. The copy constructor clones it and Equals
    /// compares it, so unrecognized data travels with the message and affects equality.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Returns the static parser used to build TextRequest instances from encoded input. Every call
    /// hands back the same parser object, so callers need not cache it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TextRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Takes the message type at index 0 of the reflection descriptor's MessageTypes, which
    /// protobuf lists in declaration order. This message must therefore remain the first one
    /// declared there, or Descriptor would describe a different message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequestReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface implementation, so code that holds only an IMessage reaches the same
    /// static descriptor as code that uses the TextRequest type directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Creates an empty request: requestCase_ starts at None and request_ at null, so every payload
    /// getter returns null until one is assigned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextRequest() {
    }

    /// <summary>
    /// Deep-copies other. Only the active payload is cloned, through its own Clone, so later edits
    /// to either message's payload do not show up in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextRequest(TextRequest other) : this() {
      // Dispatches on the source's tag. When it is None, no case matches, and the new message
      // stays empty apart from the unknown fields copied below.
      switch (other.RequestCase) {
        case RequestOneofCase.ConvertAhtmlToAtext:
          // Assigning through the property sets both request_ and requestCase_, so the copy ends
          // up with the same tag as the source without setting the tag separately.
          ConvertAhtmlToAtext = other.ConvertAhtmlToAtext.Clone();
          break;
        case RequestOneofCase.ConvertAtextToAhtml:
          ConvertAtextToAhtml = other.ConvertAtextToAhtml.Clone();
          break;
        case RequestOneofCase.LoadDocument:
          LoadDocument = other.LoadDocument.Clone();
          break;
        case RequestOneofCase.LoadDocumentRanges:
          LoadDocumentRanges = other.LoadDocumentRanges.Clone();
          break;
        case RequestOneofCase.SaveDocument:
          SaveDocument = other.SaveDocument.Clone();
          break;
        case RequestOneofCase.ImportDocument:
          ImportDocument = other.ImportDocument.Clone();
          break;
        case RequestOneofCase.ImportTranscript:
          ImportTranscript = other.ImportTranscript.Clone();
          break;
        case RequestOneofCase.ImportSurveyStart:
          ImportSurveyStart = other.ImportSurveyStart.Clone();
          break;
        case RequestOneofCase.ImportSurveyUpdate:
          ImportSurveyUpdate = other.ImportSurveyUpdate.Clone();
          break;
        case RequestOneofCase.ImportSurveyFinish:
          ImportSurveyFinish = other.ImportSurveyFinish.Clone();
          break;
        case RequestOneofCase.ImportSocialNetworkComments:
          ImportSocialNetworkComments = other.ImportSocialNetworkComments.Clone();
          break;
        case RequestOneofCase.ConvertReferenceManagerDocument:
          ConvertReferenceManagerDocument = other.ConvertReferenceManagerDocument.Clone();
          break;
        case RequestOneofCase.ConvertDocumentToPdf:
          ConvertDocumentToPdf = other.ConvertDocumentToPdf.Clone();
          break;
        case RequestOneofCase.ExportDocument:
          ExportDocument = other.ExportDocument.Clone();
          break;
        case RequestOneofCase.UrlForImageData:
          UrlForImageData = other.UrlForImageData.Clone();
          break;
        case RequestOneofCase.LookupTableForPdf:
          LookupTableForPdf = other.LookupTableForPdf.Clone();
          break;
        case RequestOneofCase.GenerateJson:
          GenerateJson = other.GenerateJson.Clone();
          break;
        case RequestOneofCase.GenerateXml:
          GenerateXml = other.GenerateXml.Clone();
          break;
        case RequestOneofCase.GetAvailableTranscriptionSeconds:
          GetAvailableTranscriptionSeconds = other.GetAvailableTranscriptionSeconds.Clone();
          break;
        case RequestOneofCase.GetSupportedTranscriptionLanguages:
          GetSupportedTranscriptionLanguages = other.GetSupportedTranscriptionLanguages.Clone();
          break;
        case RequestOneofCase.UploadMediaFileForTranscription:
          UploadMediaFileForTranscription = other.UploadMediaFileForTranscription.Clone();
          break;
        case RequestOneofCase.InternalGeneratePresignedUrlForUpload:
          InternalGeneratePresignedUrlForUpload = other.InternalGeneratePresignedUrlForUpload.Clone();
          break;
        case RequestOneofCase.TranscribeMediaFile:
          TranscribeMediaFile = other.TranscribeMediaFile.Clone();
          break;
        case RequestOneofCase.InternalTranscribeMediaFile:
          InternalTranscribeMediaFile = other.InternalTranscribeMediaFile.Clone();
          break;
        case RequestOneofCase.ImportSurveyDocumentFinish:
          ImportSurveyDocumentFinish = other.ImportSurveyDocumentFinish.Clone();
          break;
      }

      // Unknown fields are cloned after the payload, so unrecognized data in the source is kept,
      // and Equals between source and copy can still hold.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent deep copy by going through the copy constructor, so changing the
    /// clone's payload leaves this instance unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextRequest Clone() {
      return new TextRequest(this);
    }

    /// <summary>Field number for the "ConvertAhtmlToAtext" field.</summary>
    public const int ConvertAhtmlToAtextFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext ConvertAhtmlToAtext {
      // Reads as null unless ConvertAhtmlToAtext is the active case. For example, after
      // LoadDocument is set, this getter returns null even if ConvertAhtmlToAtext was assigned
      // earlier, because both share request_.
      get { return requestCase_ == RequestOneofCase.ConvertAhtmlToAtext ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAhtmlToAtext) request_ : null; }
      set {
        // The slot and the tag are always written as a pair, so after the setter returns request_
        // and requestCase_ agree.
        request_ = value;
        // Assigning null clears the whole oneof to None, not just this field. Setting
        // ConvertAhtmlToAtext to null while LoadDocument is active also discards LoadDocument.
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ConvertAhtmlToAtext;
      }
    }

    /// <summary>Field number for the "ConvertAtextToAhtml" field.</summary>
    public const int ConvertAtextToAhtmlFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAtextToAhtml ConvertAtextToAhtml {
      // The cast runs only when the tag matches. It relies on the rule, kept by every setter here,
      // that the tag names the type stored in request_.
      get { return requestCase_ == RequestOneofCase.ConvertAtextToAhtml ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertAtextToAhtml) request_ : null; }
      set {
        request_ = value;
        // A non-null value makes ConvertAtextToAhtml (2) the active case and drops any payload
        // held under another case, including ConvertAhtmlToAtext.
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ConvertAtextToAhtml;
      }
    }

    /// <summary>Field number for the "LoadDocument" field.</summary>
    public const int LoadDocumentFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocument LoadDocument {
      // Active only while requestCase_ is LoadDocument. That enum value is 3, the same number as
      // LoadDocumentFieldNumber.
      get { return requestCase_ == RequestOneofCase.LoadDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocument) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LoadDocument;
      }
    }

    /// <summary>Field number for the "LoadDocumentRanges" field.</summary>
    public const int LoadDocumentRangesFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocumentRanges LoadDocumentRanges {
      // LoadDocumentRanges is a separate case (4) from LoadDocument (3), so one message carries
      // either kind but never both.
      get { return requestCase_ == RequestOneofCase.LoadDocumentRanges ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LoadDocumentRanges) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LoadDocumentRanges;
      }
    }

    /// <summary>Field number for the "SaveDocument" field.</summary>
    public const int SaveDocumentFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.SaveDocument SaveDocument {
      // Returns null unless SaveDocument (5) is active. A caller should check RequestCase, or test
      // for null, before reading members of the result.
      get { return requestCase_ == RequestOneofCase.SaveDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.SaveDocument) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SaveDocument;
      }
    }

    /// <summary>Field number for the "ImportDocument" field.</summary>
    public const int ImportDocumentFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportDocument ImportDocument {
      // ImportDocument (6) shares the slot with every other import case, so setting
      // ImportTranscript or ImportSocialNetworkComments afterwards replaces it.
      get { return requestCase_ == RequestOneofCase.ImportDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportDocument) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportDocument;
      }
    }

    /// <summary>Field number for the "ImportTranscript" field.</summary>
    public const int ImportTranscriptFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportTranscript ImportTranscript {
      // Holds the payload only while the tag is ImportTranscript (7). Otherwise the getter yields
      // null even though request_ may hold another object.
      get { return requestCase_ == RequestOneofCase.ImportTranscript ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportTranscript) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportTranscript;
      }
    }

    /// <summary>Field number for the "ImportSurveyStart" field.</summary>
    public const int ImportSurveyStartFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyStart ImportSurveyStart {
      // ImportSurveyStart, ImportSurveyUpdate, ImportSurveyFinish and ImportSurveyDocumentFinish
      // are distinct cases of the one slot. A single message therefore carries only one of them,
      // and each step needs its own message.
      get { return requestCase_ == RequestOneofCase.ImportSurveyStart ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyStart) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportSurveyStart;
      }
    }

    /// <summary>Field number for the "ImportSurveyUpdate" field.</summary>
    public const int ImportSurveyUpdateFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyUpdate ImportSurveyUpdate {
      // Active only under case 9. Assigning a new ImportSurveyUpdate replaces the previous payload
      // object rather than merging into it.
      get { return requestCase_ == RequestOneofCase.ImportSurveyUpdate ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyUpdate) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportSurveyUpdate;
      }
    }

    /// <summary>Field number for the "ImportSurveyFinish" field.</summary>
    public const int ImportSurveyFinishFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyFinish ImportSurveyFinish {
      // Returns the ImportSurveyFinish payload (case 10) or null. This is a different case from
      // ImportSurveyDocumentFinish (25), so each getter sees only its own assignment.
      get { return requestCase_ == RequestOneofCase.ImportSurveyFinish ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyFinish) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportSurveyFinish;
      }
    }

    /// <summary>Field number for the "ImportSocialNetworkComments" field.</summary>
    public const int ImportSocialNetworkCommentsFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSocialNetworkComments ImportSocialNetworkComments {
      // Case 11. As with every payload property, reading it never changes the tag; only the
      // setter, the copy constructor and ClearRequest touch it.
      get { return requestCase_ == RequestOneofCase.ImportSocialNetworkComments ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSocialNetworkComments) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportSocialNetworkComments;
      }
    }

    /// <summary>Field number for the "ConvertReferenceManagerDocument" field.</summary>
    public const int ConvertReferenceManagerDocumentFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertReferenceManagerDocument ConvertReferenceManagerDocument {
      // ConvertReferenceManagerDocument uses field number and enum value 12. The getter checks
      // that tag before casting request_.
      get { return requestCase_ == RequestOneofCase.ConvertReferenceManagerDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertReferenceManagerDocument) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ConvertReferenceManagerDocument;
      }
    }

    /// <summary>Field number for the "ConvertDocumentToPdf" field.</summary>
    public const int ConvertDocumentToPdfFieldNumber = 13;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertDocumentToPdf ConvertDocumentToPdf {
      // ConvertDocumentToPdf (13) and LookupTableForPdf (16) are separate cases, so a request for
      // one is read back as null through the other.
      get { return requestCase_ == RequestOneofCase.ConvertDocumentToPdf ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ConvertDocumentToPdf) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ConvertDocumentToPdf;
      }
    }

    /// <summary>Field number for the "ExportDocument" field.</summary>
    public const int ExportDocumentFieldNumber = 14;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ExportDocument ExportDocument {
      // ExportDocument (14) is the active payload only when the tag says so. Setting it to a
      // non-null value clears any import or conversion payload held before.
      get { return requestCase_ == RequestOneofCase.ExportDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ExportDocument) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ExportDocument;
      }
    }

    /// <summary>Field number for the "UrlForImageData" field.</summary>
    public const int UrlForImageDataFieldNumber = 15;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UrlForImageData UrlForImageData {
      // Case 15. Null means either no request at all or a request of another kind, and RequestCase
      // tells the two apart.
      get { return requestCase_ == RequestOneofCase.UrlForImageData ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UrlForImageData) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UrlForImageData;
      }
    }

    /// <summary>Field number for the "LookupTableForPdf" field.</summary>
    public const int LookupTableForPdfFieldNumber = 16;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LookupTableForPdf LookupTableForPdf {
      // Reads the LookupTableForPdf payload (case 16) from the shared slot, or null when another
      // case or None is active.
      get { return requestCase_ == RequestOneofCase.LookupTableForPdf ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.LookupTableForPdf) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LookupTableForPdf;
      }
    }

    /// <summary>Field number for the "GenerateJson" field.</summary>
    public const int GenerateJsonFieldNumber = 17;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateJson GenerateJson {
      // GenerateJson (17) and GenerateXml (18) are distinct cases, so one message cannot ask for
      // both; the later assignment wins.
      get { return requestCase_ == RequestOneofCase.GenerateJson ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateJson) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GenerateJson;
      }
    }

    /// <summary>Field number for the "GenerateXml" field.</summary>
    public const int GenerateXmlFieldNumber = 18;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateXml GenerateXml {
      // Active only under case 18. Assigning GenerateXml after GenerateJson leaves GenerateJson
      // reading as null.
      get { return requestCase_ == RequestOneofCase.GenerateXml ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GenerateXml) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GenerateXml;
      }
    }

    /// <summary>Field number for the "GetAvailableTranscriptionSeconds" field.</summary>
    public const int GetAvailableTranscriptionSecondsFieldNumber = 19;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetAvailableTranscriptionSeconds GetAvailableTranscriptionSeconds {
      // Case 19. The payload type has the same name as the property, so this getter returns a
      // nested message object, not a number of seconds.
      get { return requestCase_ == RequestOneofCase.GetAvailableTranscriptionSeconds ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetAvailableTranscriptionSeconds) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetAvailableTranscriptionSeconds;
      }
    }

    /// <summary>Field number for the "GetSupportedTranscriptionLanguages" field.</summary>
    public const int GetSupportedTranscriptionLanguagesFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetSupportedTranscriptionLanguages GetSupportedTranscriptionLanguages {
      // Returns the GetSupportedTranscriptionLanguages payload (case 20), or null while another
      // case or None is active.
      get { return requestCase_ == RequestOneofCase.GetSupportedTranscriptionLanguages ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.GetSupportedTranscriptionLanguages) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetSupportedTranscriptionLanguages;
      }
    }

    /// <summary>Field number for the "UploadMediaFileForTranscription" field.</summary>
    public const int UploadMediaFileForTranscriptionFieldNumber = 21;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UploadMediaFileForTranscription UploadMediaFileForTranscription {
      // UploadMediaFileForTranscription is case 21. It is separate from
      // InternalGeneratePresignedUrlForUpload (22), and each holds its own payload type.
      get { return requestCase_ == RequestOneofCase.UploadMediaFileForTranscription ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.UploadMediaFileForTranscription) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UploadMediaFileForTranscription;
      }
    }

    /// <summary>Field number for the "InternalGeneratePresignedUrlForUpload" field.</summary>
    public const int InternalGeneratePresignedUrlForUploadFieldNumber = 22;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalGeneratePresignedUrlForUpload InternalGeneratePresignedUrlForUpload {
      // Case 22. As with the other getters, the cast happens only after the tag comparison
      // succeeds, so a mismatched tag yields null rather than a cast failure.
      get { return requestCase_ == RequestOneofCase.InternalGeneratePresignedUrlForUpload ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalGeneratePresignedUrlForUpload) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.InternalGeneratePresignedUrlForUpload;
      }
    }

    /// <summary>Field number for the "TranscribeMediaFile" field.</summary>
    public const int TranscribeMediaFileFieldNumber = 23;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.TranscribeMediaFile TranscribeMediaFile {
      // TranscribeMediaFile (23) and InternalTranscribeMediaFile (24) are separate cases, so a
      // message of one kind reads as null through the other property.
      get { return requestCase_ == RequestOneofCase.TranscribeMediaFile ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.TranscribeMediaFile) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.TranscribeMediaFile;
      }
    }

    /// <summary>Field number for the "InternalTranscribeMediaFile" field.</summary>
    public const int InternalTranscribeMediaFileFieldNumber = 24;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalTranscribeMediaFile InternalTranscribeMediaFile {
      // Active only under case 24. Setting this property to null clears the oneof to None,
      // whatever case was active.
      get { return requestCase_ == RequestOneofCase.InternalTranscribeMediaFile ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.InternalTranscribeMediaFile) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.InternalTranscribeMediaFile;
      }
    }

    /// <summary>Field number for the "ImportSurveyDocumentFinish" field.</summary>
    public const int ImportSurveyDocumentFinishFieldNumber = 25;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyDocumentFinish ImportSurveyDocumentFinish {
      // ImportSurveyDocumentFinish is the highest case, 25. Adding a case means adding a matching
      // branch to the copy constructor, Equals and GetHashCode, which list each case by hand.
      get { return requestCase_ == RequestOneofCase.ImportSurveyDocumentFinish ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequest.Types.ImportSurveyDocumentFinish) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ImportSurveyDocumentFinish;
      }
    }

    /// <summary>
    /// Single storage slot shared by all twenty-five payload properties. It is typed as object so
    /// it can hold any of them, and requestCase_ records which one it is.
    /// </summary>
    private object request_;
    /// <summary>Enum of possible cases for the "Request" oneof.</summary>
    public enum RequestOneofCase {
      /// <summary>
      /// None marks an empty oneof. It is 0, so a newly constructed message reads as empty, and it
      /// contributes nothing when GetHashCode folds in the tag.
      /// </summary>
      None = 0,
      /// <summary>
      /// Every other value equals the matching FieldNumber constant, for example
      /// ConvertAhtmlToAtext = 1 and ConvertAhtmlToAtextFieldNumber = 1, through
      /// ImportSurveyDocumentFinish = 25.
      /// </summary>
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
      /// <summary>
      /// These numeric values reach GetHashCode through the (int) cast of the tag, so renumbering a
      /// case changes the hash of messages of that case.
      /// </summary>
      ImportSurveyDocumentFinish = 25,
    }
    /// <summary>
    /// Starts at None, matching the null request_, so a fresh message reports no active payload.
    /// </summary>
    private RequestOneofCase requestCase_ = RequestOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestOneofCase RequestCase {
      // Read-only view of the tag. Callers can switch on it to learn which single payload getter
      // returns non-null.
      get { return requestCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequest() {
      requestCase_ = RequestOneofCase.None;
      request_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An object that is not a TextRequest, including null, becomes null through the as cast, and
      // the typed overload then returns false.
      return Equals(other as TextRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TextRequest other) {
      // A null argument is never equal, even to an empty message.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself, which skips all twenty-five payload comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the payload's own Equals. For
      // example, with this holding LoadDocument and other holding SaveDocument, the LoadDocument
      // check compares a value with null and returns false.
      if (!object.Equals(ConvertAhtmlToAtext, other.ConvertAhtmlToAtext)) return false;
      if (!object.Equals(ConvertAtextToAhtml, other.ConvertAtextToAhtml)) return false;
      if (!object.Equals(LoadDocument, other.LoadDocument)) return false;
      if (!object.Equals(LoadDocumentRanges, other.LoadDocumentRanges)) return false;
      if (!object.Equals(SaveDocument, other.SaveDocument)) return false;
      if (!object.Equals(ImportDocument, other.ImportDocument)) return false;
      if (!object.Equals(ImportTranscript, other.ImportTranscript)) return false;
      if (!object.Equals(ImportSurveyStart, other.ImportSurveyStart)) return false;
      if (!object.Equals(ImportSurveyUpdate, other.ImportSurveyUpdate)) return false;
      if (!object.Equals(ImportSurveyFinish, other.ImportSurveyFinish)) return false;
      if (!object.Equals(ImportSocialNetworkComments, other.ImportSocialNetworkComments)) return false;
      if (!object.Equals(ConvertReferenceManagerDocument, other.ConvertReferenceManagerDocument)) return false;
      if (!object.Equals(ConvertDocumentToPdf, other.ConvertDocumentToPdf)) return false;
      if (!object.Equals(ExportDocument, other.ExportDocument)) return false;
      if (!object.Equals(UrlForImageData, other.UrlForImageData)) return false;
      if (!object.Equals(LookupTableForPdf, other.LookupTableForPdf)) return false;
      if (!object.Equals(GenerateJson, other.GenerateJson)) return false;
      if (!object.Equals(GenerateXml, other.GenerateXml)) return false;
      if (!object.Equals(GetAvailableTranscriptionSeconds, other.GetAvailableTranscriptionSeconds)) return false;
      if (!object.Equals(GetSupportedTranscriptionLanguages, other.GetSupportedTranscriptionLanguages)) return false;
      if (!object.Equals(UploadMediaFileForTranscription, other.UploadMediaFileForTranscription)) return false;
      if (!object.Equals(InternalGeneratePresignedUrlForUpload, other.InternalGeneratePresignedUrlForUpload)) return false;
      if (!object.Equals(TranscribeMediaFile, other.TranscribeMediaFile)) return false;
      if (!object.Equals(InternalTranscribeMediaFile, other.InternalTranscribeMediaFile)) return false;
      if (!object.Equals(ImportSurveyDocumentFinish, other.ImportSurveyDocumentFinish)) return false;
      // The tag is compared as well, so equality requires the same active case as well as an equal
      // payload.
      if (RequestCase != other.RequestCase) return false;
      // Unknown fields count too: two messages with equal payloads but different unrecognized data
      // are unequal. The two-argument static Equals used here treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts from 1, so an empty message with no unknown fields hashes to 1 ^ 0 = 1 once the
      // None tag is folded in.
      int hash = 1;
      // At most one of these tests passes, so only the active payload's hash is mixed in. The
      // getter returns that payload because its tag matched.
      if (requestCase_ == RequestOneofCase.ConvertAhtmlToAtext) hash ^= ConvertAhtmlToAtext.GetHashCode();
      if (requestCase_ == RequestOneofCase.ConvertAtextToAhtml) hash ^= ConvertAtextToAhtml.GetHashCode();
      if (requestCase_ == RequestOneofCase.LoadDocument) hash ^= LoadDocument.GetHashCode();
      if (requestCase_ == RequestOneofCase.LoadDocumentRanges) hash ^= LoadDocumentRanges.GetHashCode();
      if (requestCase_ == RequestOneofCase.SaveDocument) hash ^= SaveDocument.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportDocument) hash ^= ImportDocument.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportTranscript) hash ^= ImportTranscript.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportSurveyStart) hash ^= ImportSurveyStart.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportSurveyUpdate) hash ^= ImportSurveyUpdate.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportSurveyFinish) hash ^= ImportSurveyFinish.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportSocialNetworkComments) hash ^= ImportSocialNetworkComments.GetHashCode();
      if (requestCase_ == RequestOneofCase.ConvertReferenceManagerDocument) hash ^= ConvertReferenceManagerDocument.GetHashCode();
      if (requestCase_ == RequestOneofCase.ConvertDocumentToPdf) hash ^= ConvertDocumentToPdf.GetHashCode();
      if (requestCase_ == RequestOneofCase.ExportDocument) hash ^= ExportDocument.GetHashCode();
      if (requestCase_ == RequestOneofCase.UrlForImageData) hash ^= UrlForImageData.GetHashCode();
      if (requestCase_ == RequestOneofCase.LookupTableForPdf) hash ^= LookupTableForPdf.GetHashCode();
      if (requestCase_ == RequestOneofCase.GenerateJson) hash ^= GenerateJson.GetHashCode();
      if (requestCase_ == RequestOneofCase.GenerateXml) hash ^= GenerateXml.GetHashCode();
      if (requestCase_ == RequestOneofCase.GetAvailableTranscriptionSeconds) hash ^= GetAvailableTranscriptionSeconds.GetHashCode();
      if (requestCase_ == RequestOneofCase.GetSupportedTranscriptionLanguages) hash ^= GetSupportedTranscriptionLanguages.GetHashCode();
      if (requestCase_ == RequestOneofCase.UploadMediaFileForTranscription) hash ^= UploadMediaFileForTranscription.GetHashCode();
      if (requestCase_ == RequestOneofCase.InternalGeneratePresignedUrlForUpload) hash ^= InternalGeneratePresignedUrlForUpload.GetHashCode();
      if (requestCase_ == RequestOneofCase.TranscribeMediaFile) hash ^= TranscribeMediaFile.GetHashCode();
      if (requestCase_ == RequestOneofCase.InternalTranscribeMediaFile) hash ^= InternalTranscribeMediaFile.GetHashCode();
      if (requestCase_ == RequestOneofCase.ImportSurveyDocumentFinish) hash ^= ImportSurveyDocumentFinish.GetHashCode();
      // Mixing in the tag number separates messages of different cases. For example, with
      // LoadDocument active and payload hash h, the result is 1 ^ h ^ 3 before any unknown fields
      // are added.
      hash ^= (int) requestCase_;
      // Null unknown fields add nothing, so a message with none hashes the same as one whose set
      // was never created.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message with the library's diagnostic JSON formatter. The DebuggerDisplay
      // attribute on the class calls this same ToString to show instances in a debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Passes the whole message to CodedOutputStream.WriteRawMessage, which writes it through the
      // message's IBufferMessage implementation rather than field by field in this method.
      output.WriteRawMessage(this);
    }
  }

}

#endregion


#pragma warning restore 1591, 0612, 3021, 8981
