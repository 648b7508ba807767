/*
 * Protobuf wire-format code for the TextReply message, whose reply slot holds one of many
 * sub-message kinds, and for two of those kinds, ConvertAhtmlToAtext and ConvertAtextToAhtml.
 * Parsing starts in TextReply's InternalMergeFrom, which reads tags until the input ends, hands
 * each known field number to the matching sub-message, and keeps anything it does not recognize in
 * _unknownFields. Each nested class keeps one bytes field, one or two repeated message lists and
 * its own _unknownFields, and these are read and written in the same field order. Cloning,
 * equality, hashing, sizing, writing and merging all walk that same set of fields. CalculateSize
 * has to agree byte for byte with InternalWriteTo, and merging adds to the repeated lists rather
 * than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model
{

    public sealed partial class TextReply : pb::IMessage<TextReply>
        , pb::IBufferMessage
    {

        /// <summary>
        /// Reads the fields of one TextReply from the parse context into this instance, stopping at
        /// the end of the input or at an end-group tag. Every known tag holds a length-delimited
        /// sub-message for one case of the reply oneof. If the reply already holds that same case,
        /// the incoming bytes are merged into a copy of the current value, so a case sent twice
        /// ends up combined. If the reply holds a different case, the incoming sub-message is built
        /// fresh. Tags that are not recognized go into _unknownFields, so they survive a later
        /// write.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 once the current message or length limit is used up, and that ends
            // the loop normally.
            while ((tag = input.ReadTag()) != 0) {
                // The low three bits of a tag are the wire type. Wire type 4 closes a group that
                // encloses this message, so the method returns and leaves that tag for the caller.
                if ((tag & 7) == 4) {
                    // Abort on any end group tag.
                    return;
                }
                // Each case value is the field number shifted left by three, ORed with wire type 2
                // (length-delimited). For example, 10 is field 1, 18 is field 2, and 202 is field
                // 25 (25 × 8 + 2).
                switch(tag) {
                    default:
                        // An unknown tag is skipped over and kept, with its payload, in the
                        // unknown-field set. MergeFieldFrom creates that set when it is still
                        // null.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    // Field 1. This block sets the pattern that the cases below repeat for each
                    // later reply kind.
                    case 10: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext();
                        // The existing value is copied in only when the oneof currently holds this
                        // exact case. Otherwise the property would yield a different kind of
                        // message, or none.
                        if (replyCase_ == ReplyOneofCase.ConvertAhtmlToAtext) {
                            subBuilder.MergeFrom(ConvertAhtmlToAtext);
                        }
                        // ReadMessage reads the length prefix and then parses that many bytes into
                        // the builder. The incoming fields are merged on top of anything copied in
                        // just before.
                        input.ReadMessage(subBuilder);
                        // The finished builder is stored through the property, which replaces
                        // whatever the reply held before.
                        ConvertAhtmlToAtext = subBuilder;
                        break;
                    }
                    case 18: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml();
                        if (replyCase_ == ReplyOneofCase.ConvertAtextToAhtml) {
                            subBuilder.MergeFrom(ConvertAtextToAhtml);
                        }
                        input.ReadMessage(subBuilder);
                        ConvertAtextToAhtml = subBuilder;
                        break;
                    }
                    case 26: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument();
                        if (replyCase_ == ReplyOneofCase.LoadDocument) {
                            subBuilder.MergeFrom(LoadDocument);
                        }
                        input.ReadMessage(subBuilder);
                        LoadDocument = subBuilder;
                        break;
                    }
                    case 34: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges();
                        if (replyCase_ == ReplyOneofCase.LoadDocumentRanges) {
                            subBuilder.MergeFrom(LoadDocumentRanges);
                        }
                        input.ReadMessage(subBuilder);
                        LoadDocumentRanges = subBuilder;
                        break;
                    }
                    case 42: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument();
                        if (replyCase_ == ReplyOneofCase.SaveDocument) {
                            subBuilder.MergeFrom(SaveDocument);
                        }
                        input.ReadMessage(subBuilder);
                        SaveDocument = subBuilder;
                        break;
                    }
                    case 50: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument();
                        if (replyCase_ == ReplyOneofCase.ImportDocument) {
                            subBuilder.MergeFrom(ImportDocument);
                        }
                        input.ReadMessage(subBuilder);
                        ImportDocument = subBuilder;
                        break;
                    }
                    case 58: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript();
                        if (replyCase_ == ReplyOneofCase.ImportTranscript) {
                            subBuilder.MergeFrom(ImportTranscript);
                        }
                        input.ReadMessage(subBuilder);
                        ImportTranscript = subBuilder;
                        break;
                    }
                    case 66: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart();
                        if (replyCase_ == ReplyOneofCase.ImportSurveyStart) {
                            subBuilder.MergeFrom(ImportSurveyStart);
                        }
                        input.ReadMessage(subBuilder);
                        ImportSurveyStart = subBuilder;
                        break;
                    }
                    case 74: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate();
                        if (replyCase_ == ReplyOneofCase.ImportSurveyUpdate) {
                            subBuilder.MergeFrom(ImportSurveyUpdate);
                        }
                        input.ReadMessage(subBuilder);
                        ImportSurveyUpdate = subBuilder;
                        break;
                    }
                    // Field 10, tag 82 (10 × 8 + 2). The handling matches the earlier cases.
                    case 82: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish();
                        if (replyCase_ == ReplyOneofCase.ImportSurveyFinish) {
                            subBuilder.MergeFrom(ImportSurveyFinish);
                        }
                        input.ReadMessage(subBuilder);
                        ImportSurveyFinish = subBuilder;
                        break;
                    }
                    case 90: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments();
                        if (replyCase_ == ReplyOneofCase.ImportSocialNetworkComments) {
                            subBuilder.MergeFrom(ImportSocialNetworkComments);
                        }
                        input.ReadMessage(subBuilder);
                        ImportSocialNetworkComments = subBuilder;
                        break;
                    }
                    case 98: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument();
                        if (replyCase_ == ReplyOneofCase.ConvertReferenceManagerDocument) {
                            subBuilder.MergeFrom(ConvertReferenceManagerDocument);
                        }
                        input.ReadMessage(subBuilder);
                        ConvertReferenceManagerDocument = subBuilder;
                        break;
                    }
                    case 106: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf();
                        if (replyCase_ == ReplyOneofCase.ConvertDocumentToPdf) {
                            subBuilder.MergeFrom(ConvertDocumentToPdf);
                        }
                        input.ReadMessage(subBuilder);
                        ConvertDocumentToPdf = subBuilder;
                        break;
                    }
                    case 114: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument();
                        if (replyCase_ == ReplyOneofCase.ExportDocument) {
                            subBuilder.MergeFrom(ExportDocument);
                        }
                        input.ReadMessage(subBuilder);
                        ExportDocument = subBuilder;
                        break;
                    }
                    case 122: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData();
                        if (replyCase_ == ReplyOneofCase.UrlForImageData) {
                            subBuilder.MergeFrom(UrlForImageData);
                        }
                        input.ReadMessage(subBuilder);
                        UrlForImageData = subBuilder;
                        break;
                    }
                    // Field 16, tag 130. From this field number on, the tag needs two varint bytes
                    // on the wire, but ReadTag has already decoded it to the plain value.
                    case 130: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf();
                        if (replyCase_ == ReplyOneofCase.LookupTableForPdf) {
                            subBuilder.MergeFrom(LookupTableForPdf);
                        }
                        input.ReadMessage(subBuilder);
                        LookupTableForPdf = subBuilder;
                        break;
                    }
                    case 138: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson();
                        if (replyCase_ == ReplyOneofCase.GenerateJson) {
                            subBuilder.MergeFrom(GenerateJson);
                        }
                        input.ReadMessage(subBuilder);
                        GenerateJson = subBuilder;
                        break;
                    }
                    case 146: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml();
                        if (replyCase_ == ReplyOneofCase.GenerateXml) {
                            subBuilder.MergeFrom(GenerateXml);
                        }
                        input.ReadMessage(subBuilder);
                        GenerateXml = subBuilder;
                        break;
                    }
                    case 154: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds();
                        if (replyCase_ == ReplyOneofCase.GetAvailableTranscriptionSeconds) {
                            subBuilder.MergeFrom(GetAvailableTranscriptionSeconds);
                        }
                        input.ReadMessage(subBuilder);
                        GetAvailableTranscriptionSeconds = subBuilder;
                        break;
                    }
                    case 162: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages();
                        if (replyCase_ == ReplyOneofCase.GetSupportedTranscriptionLanguages) {
                            subBuilder.MergeFrom(GetSupportedTranscriptionLanguages);
                        }
                        input.ReadMessage(subBuilder);
                        GetSupportedTranscriptionLanguages = subBuilder;
                        break;
                    }
                    case 170: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription();
                        if (replyCase_ == ReplyOneofCase.UploadMediaFileForTranscription) {
                            subBuilder.MergeFrom(UploadMediaFileForTranscription);
                        }
                        input.ReadMessage(subBuilder);
                        UploadMediaFileForTranscription = subBuilder;
                        break;
                    }
                    case 178: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload();
                        if (replyCase_ == ReplyOneofCase.InternalGeneratePresignedUrlForUpload) {
                            subBuilder.MergeFrom(InternalGeneratePresignedUrlForUpload);
                        }
                        input.ReadMessage(subBuilder);
                        InternalGeneratePresignedUrlForUpload = subBuilder;
                        break;
                    }
                    case 186: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile();
                        if (replyCase_ == ReplyOneofCase.TranscribeMediaFile) {
                            subBuilder.MergeFrom(TranscribeMediaFile);
                        }
                        input.ReadMessage(subBuilder);
                        TranscribeMediaFile = subBuilder;
                        break;
                    }
                    case 194: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile();
                        if (replyCase_ == ReplyOneofCase.InternalTranscribeMediaFile) {
                            subBuilder.MergeFrom(InternalTranscribeMediaFile);
                        }
                        input.ReadMessage(subBuilder);
                        InternalTranscribeMediaFile = subBuilder;
                        break;
                    }
                    // Field 25, tag 202, is the highest case handled here. Any larger tag falls
                    // through to the default branch and is kept as an unknown field.
                    case 202: {
                        global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish();
                        if (replyCase_ == ReplyOneofCase.ImportSurveyDocumentFinish) {
                            subBuilder.MergeFrom(ImportSurveyDocumentFinish);
                        }
                        input.ReadMessage(subBuilder);
                        ImportSurveyDocumentFinish = subBuilder;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared static parser whose factory creates an empty TextReply. Each parse starts from
        /// that empty message and then merges in the input.
        /// </summary>
        private static readonly pb::MessageParser<TextReply> _parser = new pb::MessageParser<TextReply>(() => new TextReply());

        /// <summary>Nested types declared in the message scope.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static partial class Types {
            /// <summary>
            /// Reply payload made of a bytes blob, a list of ImageInfo messages and a list of
            /// TextRange messages, in fields 1, 2 and 3. Its members follow the same layout as the
            /// sibling message ConvertAtextToAhtml below.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
            public sealed class ConvertAhtmlToAtext : pb::IMessage<ConvertAhtmlToAtext>
                , pb::IBufferMessage
            {
                /// <summary>
                /// Static parser that gives each Parser call an empty instance to merge into.
                /// </summary>
                private static readonly pb::MessageParser<ConvertAhtmlToAtext> _parser = new pb::MessageParser<ConvertAhtmlToAtext>(() => new ConvertAhtmlToAtext());
                /// <summary>
                /// Stays null until a field with an unknown tag is read or merged in. The code
                /// below checks for null before using it.
                /// </summary>
                private pb::UnknownFieldSet _unknownFields;

                /// <summary>
                /// Field 1 holds bytes. Its wire tag, 10, is (1 &lt;&lt; 3) | 2.
                /// </summary>
                public const int Atext3DataFieldNumber = 1;

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public static pb::MessageParser<ConvertAhtmlToAtext> Parser => _parser;

                /// <summary>
                /// The descriptor is looked up by position among TextReply's nested types. Index 0
                /// has to match the order in which this message is declared inside TextReply.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public static pbr::MessageDescriptor Descriptor {
                    get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Descriptor.NestedTypes[0]; }
                }

                /// <summary>
                /// Explicit interface member that forwards to the static Descriptor, so code
                /// holding the message through IMessage reaches the same metadata.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                    get { return Descriptor; }
                }

                /// <summary>
                /// Starts as the empty ByteString and is never null. An empty value counts as unset
                /// and is left out when writing.
                /// </summary>
                private pb::ByteString atext3Data_ = pb::ByteString.Empty;
                public const int ImageInfosFieldNumber = 2;
                /// <summary>
                /// Codec for field 2 with tag 18 ((2 &lt;&lt; 3) | 2). Each ImageInfo entry is
                /// written as its own length-delimited record and read back with ImageInfo.Parser.
                /// </summary>
                private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo> _repeated_imageInfos_codec
                    = pb::FieldCodec.ForMessage(18, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo.Parser);
                /// <summary>
                /// The list is readonly and created once here. Callers change its contents but
                /// cannot swap the list itself, except through the copy constructor.
                /// </summary>
                private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo> imageInfos_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo>();
                public const int Atext3RangesFieldNumber = 3;
                /// <summary>
                /// Codec for field 3 with tag 26 ((3 &lt;&lt; 3) | 2). It works on TextRange
                /// entries in the same way as the ImageInfo codec above.
                /// </summary>
                private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> _repeated_atext3Ranges_codec
                    = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange.Parser);
                private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> atext3Ranges_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange>();

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public ConvertAhtmlToAtext() {
                }

                /// <summary>
                /// Copy constructor. The ByteString is shared, because ByteString is immutable. The
                /// two lists and the unknown-field set are cloned, so later edits to the copy do
                /// not reach the source.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public ConvertAhtmlToAtext(ConvertAhtmlToAtext other) : this() {
                    atext3Data_ = other.atext3Data_;
                    // RepeatedField.Clone gives a new list and also clones each message element,
                    // so nested ImageInfo objects are not shared with the source.
                    imageInfos_ = other.imageInfos_.Clone();
                    atext3Ranges_ = other.atext3Ranges_.Clone();
                    // UnknownFieldSet.Clone returns null when the source set is null, so a message
                    // without unknown fields stays that way in the copy.
                    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                /// <summary>
                /// Makes a deep copy by calling the copy constructor above.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public ConvertAhtmlToAtext Clone() {
                    return new ConvertAhtmlToAtext(this);
                }

                /// <summary>
                /// Field 1 as raw bytes. Assigning an empty ByteString clears it in effect, because
                /// empty data is never written.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public pb::ByteString Atext3Data {
                    get { return atext3Data_; }
                    set {
                        // Assigning null throws ArgumentNullException, which keeps the field
                        // non-null as every other member here assumes.
                        atext3Data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }

                /// <summary>
                /// Getter only. Callers add, remove or clear entries in place, and those changes
                /// show up directly in serialization and equality.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo> ImageInfos {
                    get { return imageInfos_; }
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> Atext3Ranges {
                    get { return atext3Ranges_; }
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public override bool Equals(object other) {
                    return Equals(other as ConvertAhtmlToAtext);
                }

                /// <summary>
                /// Value equality. Two messages are equal when their data bytes, both lists
                /// (compared element by element in order) and their unknown fields all match. A
                /// null argument gives false, and the same reference gives true without comparing
                /// anything.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public bool Equals(ConvertAhtmlToAtext other) {
                    if (ReferenceEquals(other, null)) {
                        return false;
                    }
                    if (ReferenceEquals(other, this)) {
                        return true;
                    }
                    // ByteString's != compares contents, not references. Two separately read blobs
                    // with the same bytes therefore count as equal.
                    if (Atext3Data != other.Atext3Data) return false;
                    if(!imageInfos_.Equals(other.imageInfos_)) return false;
                    if(!atext3Ranges_.Equals(other.atext3Ranges_)) return false;
                    // The static object.Equals treats two null unknown-field sets as equal, and a
                    // null set as unequal to a non-null one.
                    return Equals(_unknownFields, other._unknownFields);
                }

                /// <summary>
                /// Combines the hash codes of the fields by XOR, starting from 1. Equal messages
                /// get equal hashes, because both this method and Equals use the same fields.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public override int GetHashCode() {
                    int hash = 1;
                    // Empty data adds nothing to the hash. An instance whose data was never set
                    // therefore hashes the same as one set to empty, and Equals treats those two
                    // as equal too.
                    if (Atext3Data.Length != 0) hash ^= Atext3Data.GetHashCode();
                    hash ^= imageInfos_.GetHashCode();
                    hash ^= atext3Ranges_.GetHashCode();
                    if (_unknownFields != null) {
                        hash ^= _unknownFields.GetHashCode();
                    }
                    return hash;
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public override string ToString() {
                    // Builds a JSON text of the message for debugging and logging, which the
                    // DebuggerDisplay attribute on the class also uses. Its output is not meant to
                    // be parsed back.
                    return pb::JsonFormatter.ToDiagnosticString(this);
                }

                /// <summary>
                /// Writes through the output stream's WriteRawMessage, which goes to
                /// InternalWriteTo below.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public void WriteTo(pb::CodedOutputStream output) {
                    output.WriteRawMessage(this);
                }

                /// <summary>
                /// Writes the fields in field-number order and the unknown fields last. Every byte
                /// written here has to be counted by CalculateSize, or a caller that sizes a buffer
                /// ahead of time gets a mismatch.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
                    // Proto3 leaves out a bytes field equal to its default. The tag and length are
                    // written only when the data is non-empty.
                    if (Atext3Data.Length != 0) {
                        output.WriteRawTag(10);
                        output.WriteBytes(Atext3Data);
                    }
                    // Writes one tag-18 record per ImageInfo, and nothing at all for an empty
                    // list.
                    imageInfos_.WriteTo(ref output, _repeated_imageInfos_codec);
                    atext3Ranges_.WriteTo(ref output, _repeated_atext3Ranges_codec);
                    // Unknown fields taken in while parsing are written back out as they were, so
                    // data from newer senders passes through unchanged.
                    if (_unknownFields != null) {
                        _unknownFields.WriteTo(ref output);
                    }
                }

                /// <summary>
                /// Returns the exact encoded length by adding up the same parts, in the same order,
                /// that InternalWriteTo writes.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public int CalculateSize() {
                    int size = 0;
                    if (Atext3Data.Length != 0) {
                        // One byte for tag 10, plus the varint length prefix, plus the data. For
                        // example, 300 bytes of data needs a 2-byte prefix, so this adds 1 + 2 +
                        // 300 = 303.
                        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Atext3Data);
                    }
                    // The codec counts each entry's tag, its length prefix and its encoded size.
                    size += imageInfos_.CalculateSize(_repeated_imageInfos_codec);
                    size += atext3Ranges_.CalculateSize(_repeated_atext3Ranges_codec);
                    if (_unknownFields != null) {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                /// <summary>
                /// Merges another instance into this one. A null argument does nothing. The data is
                /// replaced only if the other one is non-empty, and both lists have the other's
                /// entries added to the end of their own.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public void MergeFrom(ConvertAhtmlToAtext other) {
                    if (other == null) {
                        return;
                    }
                    // Because of this check, merging cannot clear data that is already set. An
                    // empty value in the other message counts as unset.
                    if (other.Atext3Data.Length != 0) {
                        Atext3Data = other.Atext3Data;
                    }
                    // The entries are appended, not swapped in. For example, 2 existing ImageInfos
                    // merged with 3 incoming ones give 5.
                    imageInfos_.Add(other.imageInfos_);
                    atext3Ranges_.Add(other.atext3Ranges_);
                    // Unknown fields from both sides are combined. The result stays null only if
                    // both sets are null.
                    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public void MergeFrom(pb::CodedInputStream input) {
                    // Parses from a CodedInputStream by way of ReadRawMessage, which ends in
                    // InternalMergeFrom below. Fields already set remain unless the input
                    // overwrites them.
                    input.ReadRawMessage(this);
                }

                /// <summary>
                /// Reads fields until the input ends or an end-group tag appears. A repeated bytes
                /// field keeps only the last value read, while each list entry read is added to the
                /// end of its list.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                    // Wire type 4 ends a group around this message. Returning here leaves that tag
                    // for the enclosing parser.
                    if ((tag & 7) == 4) {
                      // Abort on any end group tag.
                      return;
                    }
                    switch(tag) {
                        default:
                            // Fields this version does not know are kept rather than dropped, so
                            // that writing the message again gives them back.
                            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                            break;
                        case 10: {
                            // Replaces the whole data value. If field 1 appears twice in the
                            // input, only the last value is kept.
                            Atext3Data = input.ReadBytes();
                            break;
                        }
                        case 18: {
                            // AddEntriesFrom reads one length-delimited ImageInfo and appends it.
                            // Entries from several tag-18 records collect in the order they
                            // arrive.
                            imageInfos_.AddEntriesFrom(ref input, _repeated_imageInfos_codec);
                            break;
                        }
                        case 26: {
                            atext3Ranges_.AddEntriesFrom(ref input, _repeated_atext3Ranges_codec);
                            break;
                        }
                    }
                    }
                }

            }


            /// <summary>
            /// Reply payload made of a bytes blob in field 1 and a list of TextRange messages in
            /// field 2. It works like ConvertAhtmlToAtext but has no image list.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
            public sealed class ConvertAtextToAhtml : pb::IMessage<ConvertAtextToAhtml>
                , pb::IBufferMessage
            {
                /// <summary>
                /// Static parser that gives each parse an empty instance to merge into.
                /// </summary>
                private static readonly pb::MessageParser<ConvertAtextToAhtml> _parser = new pb::MessageParser<ConvertAtextToAhtml>(() => new ConvertAtextToAhtml());
                private pb::UnknownFieldSet _unknownFields;

                /// <summary>
                /// Field 1 holds bytes, with wire tag 10.
                /// </summary>
                public const int Ahtml2DataFieldNumber = 1;

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public static pb::MessageParser<ConvertAtextToAhtml> Parser => _parser;

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public static pbr::MessageDescriptor Descriptor {
                    // Index 1 has to match this message's place, second, among TextReply's nested
                    // declarations. The descriptor for index 0 belongs to ConvertAhtmlToAtext.
                    get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Descriptor.NestedTypes[1]; }
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                    get { return Descriptor; }
                }

                /// <summary>
                /// Never null, and empty by default. An empty value counts as unset and is not
                /// written.
                /// </summary>
                private pb::ByteString ahtml2Data_ = pb::ByteString.Empty;
                public const int Ahtml2RangesFieldNumber = 2;
                /// <summary>
                /// Codec for field 2 with tag 18. Each TextRange is read and written as its own
                /// length-delimited record.
                /// </summary>
                private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> _repeated_ahtml2Ranges_codec
                    = pb::FieldCodec.ForMessage(18, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange.Parser);
                /// <summary>
                /// The list is created once and exposed through the getter-only property, so
                /// callers edit its contents in place.
                /// </summary>
                private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> ahtml2Ranges_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange>();

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public ConvertAtextToAhtml() {
                }

                /// <summary>
                /// Copy constructor. The immutable ByteString is shared, while the list and the
                /// unknown fields are cloned, so the copy can be changed on its own.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public ConvertAtextToAhtml(ConvertAtextToAhtml other) : this() {
                    ahtml2Data_ = other.ahtml2Data_;
                    ahtml2Ranges_ = other.ahtml2Ranges_.Clone();
                    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                /// <summary>
                /// Makes a deep copy through the copy constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public ConvertAtextToAhtml Clone() {
                    return new ConvertAtextToAhtml(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public pb::ByteString Ahtml2Data {
                    get { return ahtml2Data_; }
                    set {
                        // Rejects null with ArgumentNullException, which keeps the field non-null
                        // as the length checks elsewhere expect.
                        ahtml2Data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange> Ahtml2Ranges {
                    get { return ahtml2Ranges_; }
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public override bool Equals(object other) {
                    return Equals(other as ConvertAtextToAhtml);
                }

                /// <summary>
                /// Equal when the data bytes, the ranges in order and the unknown fields all match.
                /// A null argument gives false.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public bool Equals(ConvertAtextToAhtml other) {
                    if (ReferenceEquals(other, null)) {
                        return false;
                    }
                    if (ReferenceEquals(other, this)) {
                        return true;
                    }
                    // Compares the byte contents, not the object references.
                    if (Ahtml2Data != other.Ahtml2Data) return false;
                    if(!ahtml2Ranges_.Equals(other.ahtml2Ranges_)) return false;
                    return Equals(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public override int GetHashCode() {
                    int hash = 1;
                    // Empty data is skipped, which keeps the hash in line with Equals when
                    // comparing against a default instance.
                    if (Ahtml2Data.Length != 0) hash ^= Ahtml2Data.GetHashCode();
                    hash ^= ahtml2Ranges_.GetHashCode();
                    if (_unknownFields != null) {
                        hash ^= _unknownFields.GetHashCode();
                    }
                    return hash;
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public override string ToString() {
                    // JSON text for diagnostics, also shown by DebuggerDisplay.
                    return pb::JsonFormatter.ToDiagnosticString(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public void WriteTo(pb::CodedOutputStream output) {
                    // Goes through WriteRawMessage to InternalWriteTo.
                    output.WriteRawMessage(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
                    // Writes tag 10, then the length and the bytes, but only for non-empty data,
                    // matching proto3 default handling.
                    if (Ahtml2Data.Length != 0) {
                        output.WriteRawTag(10);
                        output.WriteBytes(Ahtml2Data);
                    }
                    // Writes one tag-18 record per range. An empty list writes nothing.
                    ahtml2Ranges_.WriteTo(ref output, _repeated_ahtml2Ranges_codec);
                    if (_unknownFields != null) {
                        _unknownFields.WriteTo(ref output);
                    }
                }

                /// <summary>
                /// Must add up exactly what InternalWriteTo writes, or buffers sized from this
                /// value go wrong.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public int CalculateSize() {
                    int size = 0;
                    if (Ahtml2Data.Length != 0) {
                        // One tag byte plus the varint length plus the data. For example, 100
                        // bytes gives 1 + 1 + 100 = 102, because a length under 128 fits in one
                        // prefix byte.
                        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Ahtml2Data);
                    }
                    size += ahtml2Ranges_.CalculateSize(_repeated_ahtml2Ranges_codec);
                    if (_unknownFields != null) {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                /// <summary>
                /// Null does nothing. Non-empty data overwrites, ranges are appended, and unknown
                /// fields are combined.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public void MergeFrom(ConvertAtextToAhtml other) {
                    if (other == null) {
                        return;
                    }
                    // An empty value in the other message cannot clear the data already held here.
                    if (other.Ahtml2Data.Length != 0) {
                        Ahtml2Data = other.Ahtml2Data;
                    }
                    // Adds the other ranges to the end. For example, 1 range here plus 2 there
                    // gives 3.
                    ahtml2Ranges_.Add(other.ahtml2Ranges_);
                    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                public void MergeFrom(pb::CodedInputStream input) {
                    // Parses through ReadRawMessage into InternalMergeFrom below, on top of the
                    // current state.
                    input.ReadRawMessage(this);
                }

                /// <summary>
                /// Reads fields until the input ends or an end-group tag appears. The last data
                /// value read wins, while ranges build up in the order they arrive.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                    // Wire type 4 closes an enclosing group, so parsing stops and leaves that tag
                    // for the caller.
                    if ((tag & 7) == 4) {
                      // Abort on any end group tag.
                      return;
                    }
                    switch(tag) {
                        default:
                            // Unrecognized fields are kept for writing back later.
                            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                            break;
                        case 10: {
                            // Replaces any earlier data, so of repeated tag-10 records only the
                            // last one is kept.
                            Ahtml2Data = input.ReadBytes();
                            break;
                        }
                        case 18: {
                            // Reads one length-delimited TextRange and appends it to the list.
                            ahtml2Ranges_.AddEntriesFrom(ref input, _repeated_ahtml2Ranges_codec);
                            break;
                        }
                    }
                    }
                }

            }

        }

    }
}

#endregion Designer generated code
