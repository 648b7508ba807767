/*
 * Holds one reply to a text operation as a protocol buffer message whose payload is a single
 * oneof, so at most one of twenty-five branch messages is set at a time. The branch object lives
 * in one shared field, and a companion case tag records which branch that object is. The typed
 * properties, the copy constructor, equality and hashing all consult the tag before touching the
 * object. Setting a property stores the value and retags the message, so the last assignment wins.
 * Copies clone the active branch and any retained unknown fields. Text output goes through the
 * Google.Protobuf JSON formatter, and encoding goes through its coded output stream.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TextReply : pb::IMessage<TextReply>
      , pb::IBufferMessage {
    /// <summary>
    /// Holds fields met while reading input whose numbers match none of the twenty-five branches.
    /// The copy constructor clones this set, Equals compares it, and GetHashCode folds it in only
    /// when it is not null. As a result, two replies with the same branch but different leftover
    /// fields are not equal.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser for building TextReply instances from encoded protobuf bytes; use it instead
    /// of the constructor when reading a reply from input.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TextReply> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type declared in the companion reflection descriptor. Index 0 must
      // stay in step with the order of messages in that descriptor, or reflection and JSON
      // formatting would describe a different message.
      get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReplyReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface member, so code that holds only an IMessage reaches the same static
    /// descriptor as code that holds a TextReply.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: the case tag starts at None (0) and the shared branch
    /// object at null. A fresh reply therefore has no branch set, and every typed property returns
    /// null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextReply() {
    }

    /// <summary>
    /// Deep copy constructor. Chaining to the parameterless constructor first gives a clean None
    /// state, and then only the branch named by the source's case tag is copied. Passing null
    /// throws as soon as its ReplyCase is read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextReply(TextReply other) : this() {
      // Only one branch can be active, so switching on the source tag picks exactly one clone.
      // When the source tag is None, no case matches and the copy keeps an empty reply.
      switch (other.ReplyCase) {
        case ReplyOneofCase.ConvertAhtmlToAtext:
          // Cloning gives the copy its own branch instance instead of reusing the source's object.
          // Assigning through the property also sets the copy's case tag to match the source.
          ConvertAhtmlToAtext = other.ConvertAhtmlToAtext.Clone();
          break;
        case ReplyOneofCase.ConvertAtextToAhtml:
          ConvertAtextToAhtml = other.ConvertAtextToAhtml.Clone();
          break;
        case ReplyOneofCase.LoadDocument:
          LoadDocument = other.LoadDocument.Clone();
          break;
        case ReplyOneofCase.LoadDocumentRanges:
          LoadDocumentRanges = other.LoadDocumentRanges.Clone();
          break;
        case ReplyOneofCase.SaveDocument:
          SaveDocument = other.SaveDocument.Clone();
          break;
        case ReplyOneofCase.ImportDocument:
          ImportDocument = other.ImportDocument.Clone();
          break;
        case ReplyOneofCase.ImportTranscript:
          ImportTranscript = other.ImportTranscript.Clone();
          break;
        case ReplyOneofCase.ImportSurveyStart:
          ImportSurveyStart = other.ImportSurveyStart.Clone();
          break;
        case ReplyOneofCase.ImportSurveyUpdate:
          ImportSurveyUpdate = other.ImportSurveyUpdate.Clone();
          break;
        case ReplyOneofCase.ImportSurveyFinish:
          ImportSurveyFinish = other.ImportSurveyFinish.Clone();
          break;
        case ReplyOneofCase.ImportSocialNetworkComments:
          ImportSocialNetworkComments = other.ImportSocialNetworkComments.Clone();
          break;
        case ReplyOneofCase.ConvertReferenceManagerDocument:
          ConvertReferenceManagerDocument = other.ConvertReferenceManagerDocument.Clone();
          break;
        case ReplyOneofCase.ConvertDocumentToPdf:
          ConvertDocumentToPdf = other.ConvertDocumentToPdf.Clone();
          break;
        case ReplyOneofCase.ExportDocument:
          ExportDocument = other.ExportDocument.Clone();
          break;
        case ReplyOneofCase.UrlForImageData:
          UrlForImageData = other.UrlForImageData.Clone();
          break;
        case ReplyOneofCase.LookupTableForPdf:
          LookupTableForPdf = other.LookupTableForPdf.Clone();
          break;
        case ReplyOneofCase.GenerateJson:
          GenerateJson = other.GenerateJson.Clone();
          break;
        case ReplyOneofCase.GenerateXml:
          GenerateXml = other.GenerateXml.Clone();
          break;
        case ReplyOneofCase.GetAvailableTranscriptionSeconds:
          GetAvailableTranscriptionSeconds = other.GetAvailableTranscriptionSeconds.Clone();
          break;
        case ReplyOneofCase.GetSupportedTranscriptionLanguages:
          GetSupportedTranscriptionLanguages = other.GetSupportedTranscriptionLanguages.Clone();
          break;
        case ReplyOneofCase.UploadMediaFileForTranscription:
          UploadMediaFileForTranscription = other.UploadMediaFileForTranscription.Clone();
          break;
        case ReplyOneofCase.InternalGeneratePresignedUrlForUpload:
          InternalGeneratePresignedUrlForUpload = other.InternalGeneratePresignedUrlForUpload.Clone();
          break;
        case ReplyOneofCase.TranscribeMediaFile:
          TranscribeMediaFile = other.TranscribeMediaFile.Clone();
          break;
        case ReplyOneofCase.InternalTranscribeMediaFile:
          InternalTranscribeMediaFile = other.InternalTranscribeMediaFile.Clone();
          break;
        case ReplyOneofCase.ImportSurveyDocumentFinish:
          ImportSurveyDocumentFinish = other.ImportSurveyDocumentFinish.Clone();
          break;
      }

      // Copying the unknown fields too is what lets a copy compare equal to its source, because
      // Equals and GetHashCode both take them into account.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextReply Clone() {
      // Delegates to the copy constructor, so the result carries the same branch, case tag and
      // unknown fields in a separate TextReply instance.
      return new TextReply(this);
    }

    /// <summary>Field number for the "ConvertAhtmlToAtext" field.</summary>
    public const int ConvertAhtmlToAtextFieldNumber = 1;
    /// <summary>
    /// Branch 1 of the oneof. Like every branch property below, it is a view over the shared reply_
    /// field filtered by the case tag, not a field of its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext ConvertAhtmlToAtext {
      // Returns the stored object only while the tag names this branch. The cast holds in that
      // case because this property's setter is what pairs the tag ConvertAhtmlToAtext with an
      // object of this type. Under any other tag, including None, the getter yields null.
      get { return replyCase_ == ReplyOneofCase.ConvertAhtmlToAtext ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext) reply_ : null; }
      set {
        reply_ = value;
        // Assigning null clears the whole oneof, not just this branch. For example, if
        // GenerateJson is active and this property is set to null, reply_ becomes null and the tag
        // None, so GenerateJson also reads null afterwards.
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ConvertAhtmlToAtext;
      }
    }

    /// <summary>Field number for the "ConvertAtextToAhtml" field.</summary>
    public const int ConvertAtextToAhtmlFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml ConvertAtextToAhtml {
      // Uses the same tag check as branch 1. Reading this while another branch is active returns
      // null instead of throwing, so test ReplyCase or compare with null before using the result.
      get { return replyCase_ == ReplyOneofCase.ConvertAtextToAhtml ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml) reply_ : null; }
      set {
        reply_ = value;
        // A non-null assignment silently replaces whatever branch was set before. For example,
        // with LoadDocument active, setting this leaves LoadDocument reading null and ReplyCase
        // reporting ConvertAtextToAhtml.
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ConvertAtextToAhtml;
      }
    }

    /// <summary>Field number for the "LoadDocument" field.</summary>
    public const int LoadDocumentFieldNumber = 3;
    /// <summary>
    /// Branch 3. Its field number and its ReplyOneofCase value are both 3, and this equality holds
    /// for every branch, so the numeric tag always equals the field number of the active branch.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument LoadDocument {
      get { return replyCase_ == ReplyOneofCase.LoadDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.LoadDocument;
      }
    }

    /// <summary>Field number for the "LoadDocumentRanges" field.</summary>
    public const int LoadDocumentRangesFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges LoadDocumentRanges {
      get { return replyCase_ == ReplyOneofCase.LoadDocumentRanges ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.LoadDocumentRanges;
      }
    }

    /// <summary>Field number for the "SaveDocument" field.</summary>
    public const int SaveDocumentFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument SaveDocument {
      get { return replyCase_ == ReplyOneofCase.SaveDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.SaveDocument;
      }
    }

    /// <summary>Field number for the "ImportDocument" field.</summary>
    public const int ImportDocumentFieldNumber = 6;
    /// <summary>
    /// Branch 6. Like every branch, the value is held by reference: the setter keeps the caller's
    /// object itself, so changing that object afterwards changes this reply too.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument ImportDocument {
      get { return replyCase_ == ReplyOneofCase.ImportDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportDocument;
      }
    }

    /// <summary>Field number for the "ImportTranscript" field.</summary>
    public const int ImportTranscriptFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript ImportTranscript {
      get { return replyCase_ == ReplyOneofCase.ImportTranscript ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportTranscript;
      }
    }

    /// <summary>Field number for the "ImportSurveyStart" field.</summary>
    public const int ImportSurveyStartFieldNumber = 8;
    /// <summary>
    /// Branches 8, 9, 10 and 25 are separate cases of the same oneof, so one reply carries at most
    /// one of these survey import branches.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart ImportSurveyStart {
      get { return replyCase_ == ReplyOneofCase.ImportSurveyStart ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportSurveyStart;
      }
    }

    /// <summary>Field number for the "ImportSurveyUpdate" field.</summary>
    public const int ImportSurveyUpdateFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate ImportSurveyUpdate {
      get { return replyCase_ == ReplyOneofCase.ImportSurveyUpdate ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportSurveyUpdate;
      }
    }

    /// <summary>Field number for the "ImportSurveyFinish" field.</summary>
    public const int ImportSurveyFinishFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish ImportSurveyFinish {
      get { return replyCase_ == ReplyOneofCase.ImportSurveyFinish ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportSurveyFinish;
      }
    }

    /// <summary>Field number for the "ImportSocialNetworkComments" field.</summary>
    public const int ImportSocialNetworkCommentsFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments ImportSocialNetworkComments {
      get { return replyCase_ == ReplyOneofCase.ImportSocialNetworkComments ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportSocialNetworkComments;
      }
    }

    /// <summary>Field number for the "ConvertReferenceManagerDocument" field.</summary>
    public const int ConvertReferenceManagerDocumentFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument ConvertReferenceManagerDocument {
      get { return replyCase_ == ReplyOneofCase.ConvertReferenceManagerDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ConvertReferenceManagerDocument;
      }
    }

    /// <summary>Field number for the "ConvertDocumentToPdf" field.</summary>
    public const int ConvertDocumentToPdfFieldNumber = 13;
    /// <summary>
    /// Branch 13. Because the getter checks the tag before casting, reading ConvertDocumentToPdf on
    /// a reply tagged ExportDocument (14) yields null even though reply_ holds an object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf ConvertDocumentToPdf {
      get { return replyCase_ == ReplyOneofCase.ConvertDocumentToPdf ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ConvertDocumentToPdf;
      }
    }

    /// <summary>Field number for the "ExportDocument" field.</summary>
    public const int ExportDocumentFieldNumber = 14;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument ExportDocument {
      get { return replyCase_ == ReplyOneofCase.ExportDocument ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ExportDocument;
      }
    }

    /// <summary>Field number for the "UrlForImageData" field.</summary>
    public const int UrlForImageDataFieldNumber = 15;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData UrlForImageData {
      get { return replyCase_ == ReplyOneofCase.UrlForImageData ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.UrlForImageData;
      }
    }

    /// <summary>Field number for the "LookupTableForPdf" field.</summary>
    public const int LookupTableForPdfFieldNumber = 16;
    /// <summary>
    /// Branch 16. Protobuf writes field n under the key (n &lt;&lt; 3) | wire type, which is 2 for
    /// a nested message. From this branch on, the key needs two bytes on the wire: (16 &lt;&lt; 3)
    /// | 2 is 130, above the one-byte varint limit of 127, whereas branch 15 gives 122 and fits in
    /// one byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf LookupTableForPdf {
      get { return replyCase_ == ReplyOneofCase.LookupTableForPdf ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.LookupTableForPdf;
      }
    }

    /// <summary>Field number for the "GenerateJson" field.</summary>
    public const int GenerateJsonFieldNumber = 17;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson GenerateJson {
      get { return replyCase_ == ReplyOneofCase.GenerateJson ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GenerateJson;
      }
    }

    /// <summary>Field number for the "GenerateXml" field.</summary>
    public const int GenerateXmlFieldNumber = 18;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml GenerateXml {
      get { return replyCase_ == ReplyOneofCase.GenerateXml ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GenerateXml;
      }
    }

    /// <summary>Field number for the "GetAvailableTranscriptionSeconds" field.</summary>
    public const int GetAvailableTranscriptionSecondsFieldNumber = 19;
    /// <summary>
    /// Branch 19, whose key is (19 &lt;&lt; 3) | 2 = 154. Field numbers are what peers use to
    /// recognise a branch, so renumbering any branch breaks exchange with anything still using the
    /// old numbers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds GetAvailableTranscriptionSeconds {
      get { return replyCase_ == ReplyOneofCase.GetAvailableTranscriptionSeconds ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetAvailableTranscriptionSeconds;
      }
    }

    /// <summary>Field number for the "GetSupportedTranscriptionLanguages" field.</summary>
    public const int GetSupportedTranscriptionLanguagesFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages GetSupportedTranscriptionLanguages {
      get { return replyCase_ == ReplyOneofCase.GetSupportedTranscriptionLanguages ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetSupportedTranscriptionLanguages;
      }
    }

    /// <summary>Field number for the "UploadMediaFileForTranscription" field.</summary>
    public const int UploadMediaFileForTranscriptionFieldNumber = 21;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription UploadMediaFileForTranscription {
      get { return replyCase_ == ReplyOneofCase.UploadMediaFileForTranscription ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.UploadMediaFileForTranscription;
      }
    }

    /// <summary>Field number for the "InternalGeneratePresignedUrlForUpload" field.</summary>
    public const int InternalGeneratePresignedUrlForUploadFieldNumber = 22;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload InternalGeneratePresignedUrlForUpload {
      get { return replyCase_ == ReplyOneofCase.InternalGeneratePresignedUrlForUpload ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.InternalGeneratePresignedUrlForUpload;
      }
    }

    /// <summary>Field number for the "TranscribeMediaFile" field.</summary>
    public const int TranscribeMediaFileFieldNumber = 23;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile TranscribeMediaFile {
      get { return replyCase_ == ReplyOneofCase.TranscribeMediaFile ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.TranscribeMediaFile;
      }
    }

    /// <summary>Field number for the "InternalTranscribeMediaFile" field.</summary>
    public const int InternalTranscribeMediaFileFieldNumber = 24;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile InternalTranscribeMediaFile {
      get { return replyCase_ == ReplyOneofCase.InternalTranscribeMediaFile ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.InternalTranscribeMediaFile;
      }
    }

    /// <summary>Field number for the "ImportSurveyDocumentFinish" field.</summary>
    public const int ImportSurveyDocumentFinishFieldNumber = 25;
    /// <summary>
    /// Branch 25, the highest number. A new branch needs a new field number and a matching
    /// ReplyOneofCase member. It also needs its own case in the copy constructor, Equals and
    /// GetHashCode, or copies, comparisons and hashes will ignore it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish ImportSurveyDocumentFinish {
      get { return replyCase_ == ReplyOneofCase.ImportSurveyDocumentFinish ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish) reply_ : null; }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ImportSurveyDocumentFinish;
      }
    }

    /// <summary>
    /// Shared storage for whichever branch is active, typed object so it can hold any of the branch
    /// types. It means something only together with replyCase_, and the branch setters and
    /// ClearReply always write the two as a pair.
    /// </summary>
    private object reply_;
    /// <summary>Enum of possible cases for the "Reply" oneof.</summary>
    public enum ReplyOneofCase {
      /// <summary>
      /// None (0) is the enum default and marks an empty oneof. Every other member's value equals
      /// its branch's field number; for example, TranscribeMediaFile = 23 matches
      /// TranscribeMediaFileFieldNumber.
      /// </summary>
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
    /// Case tag paired with reply_. It defaults to None, and the branch getters rely on it to
    /// decide whether casting reply_ is valid.
    /// </summary>
    private ReplyOneofCase replyCase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReplyOneofCase ReplyCase {
      // Read-only from outside. The tag changes only through a branch setter or ClearReply, so
      // switching on it is the dependable way to learn which branch, if any, to read.
      get { return replyCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReply() {
      // Resetting both the tag and the object returns the oneof to its freshly constructed state.
      // Any unknown fields are left untouched.
      replyCase_ = ReplyOneofCase.None;
      reply_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Routes through the typed overload. The as cast yields null for any object that is not a
      // TextReply, and that overload then reports it as unequal.
      return Equals(other as TextReply);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TextReply other) {
      // A null argument never equals an existing instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-circuits to true without walking the branches.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each comparison goes through the getters, which return null for inactive branches.
      // Inactive branches therefore compare null with null and pass, so only a branch active in
      // either message can cause a mismatch here, using that branch type's own Equals.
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
      // The tag is checked after every branch value has matched.
      if (ReplyCase != other.ReplyCase) return false;
      // The static object.Equals treats two null unknown-field sets as equal, and a null set
      // against a non-null one as unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the branch hash, the tag and the unknown fields. Equal messages
      // share all three, so they always produce equal hashes.
      int hash = 1;
      // At most one of these conditions holds, so only the active branch contributes its hash.
      // Inactive branches are skipped instead of read, which avoids calling GetHashCode on null.
      if (replyCase_ == ReplyOneofCase.ConvertAhtmlToAtext) hash ^= ConvertAhtmlToAtext.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ConvertAtextToAhtml) hash ^= ConvertAtextToAhtml.GetHashCode();
      if (replyCase_ == ReplyOneofCase.LoadDocument) hash ^= LoadDocument.GetHashCode();
      if (replyCase_ == ReplyOneofCase.LoadDocumentRanges) hash ^= LoadDocumentRanges.GetHashCode();
      if (replyCase_ == ReplyOneofCase.SaveDocument) hash ^= SaveDocument.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportDocument) hash ^= ImportDocument.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportTranscript) hash ^= ImportTranscript.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportSurveyStart) hash ^= ImportSurveyStart.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportSurveyUpdate) hash ^= ImportSurveyUpdate.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportSurveyFinish) hash ^= ImportSurveyFinish.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportSocialNetworkComments) hash ^= ImportSocialNetworkComments.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ConvertReferenceManagerDocument) hash ^= ConvertReferenceManagerDocument.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ConvertDocumentToPdf) hash ^= ConvertDocumentToPdf.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ExportDocument) hash ^= ExportDocument.GetHashCode();
      if (replyCase_ == ReplyOneofCase.UrlForImageData) hash ^= UrlForImageData.GetHashCode();
      if (replyCase_ == ReplyOneofCase.LookupTableForPdf) hash ^= LookupTableForPdf.GetHashCode();
      if (replyCase_ == ReplyOneofCase.GenerateJson) hash ^= GenerateJson.GetHashCode();
      if (replyCase_ == ReplyOneofCase.GenerateXml) hash ^= GenerateXml.GetHashCode();
      if (replyCase_ == ReplyOneofCase.GetAvailableTranscriptionSeconds) hash ^= GetAvailableTranscriptionSeconds.GetHashCode();
      if (replyCase_ == ReplyOneofCase.GetSupportedTranscriptionLanguages) hash ^= GetSupportedTranscriptionLanguages.GetHashCode();
      if (replyCase_ == ReplyOneofCase.UploadMediaFileForTranscription) hash ^= UploadMediaFileForTranscription.GetHashCode();
      if (replyCase_ == ReplyOneofCase.InternalGeneratePresignedUrlForUpload) hash ^= InternalGeneratePresignedUrlForUpload.GetHashCode();
      if (replyCase_ == ReplyOneofCase.TranscribeMediaFile) hash ^= TranscribeMediaFile.GetHashCode();
      if (replyCase_ == ReplyOneofCase.InternalTranscribeMediaFile) hash ^= InternalTranscribeMediaFile.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ImportSurveyDocumentFinish) hash ^= ImportSurveyDocumentFinish.GetHashCode();
      // Folds in the tag number as well. For example, an empty reply hashes to 1 ^ 0 = 1, and a
      // reply whose only content is GenerateJson with branch hash h gives 1 ^ h ^ 17.
      hash ^= (int) replyCase_;
      // Unknown fields contribute only when present, in line with Equals, where a null set equals
      // only another null set.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON through the Google.Protobuf JsonFormatter. The
      // DebuggerDisplay attribute on the class calls this, and its nq specifier shows the text
      // without surrounding quotes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the whole message to the coded output stream, which serializes it through the
      // IBufferMessage interface this class implements.
      output.WriteRawMessage(this);
    }
  }

  #endregion

}

#endregion Designer generated code
