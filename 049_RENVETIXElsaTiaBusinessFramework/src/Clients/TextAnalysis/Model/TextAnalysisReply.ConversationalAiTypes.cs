/*
 * Defines the DocumentOffsetMap message, nested under PrepareCydavioConversationalAi within
 * TextAnalysisReply, plus the outer reply's ReplyOneofCase enum. The message holds a document
 * identifier string and a repeated list of OffsetMapSegment entries, and converts them to and from
 * the protobuf wire format. The public WriteTo and MergeFrom(CodedInputStream) hand off to the
 * buffer-based InternalWriteTo and InternalMergeFrom, which do the field-by-field work.
 * CalculateSize counts the same fields the write path emits, so callers can size a buffer first.
 * Equality, hashing and merging all work on the same three pieces of state: DocumentGuid,
 * segments_ and the preserved unknown fields.
 */
using Google.Protobuf;
using System;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model
{
    public sealed partial class TextAnalysisReply : IMessage<TextAnalysisReply>
    {
        #region Nested types
        /// <summary>Container for nested types declared in the TextAnalysisReply message type.</summary>
        public static partial class Types
        {
            public sealed partial class PrepareCydavioConversationalAi : IMessage<PrepareCydavioConversationalAi>, IMessage
            {
                #region Nested types
                /// <summary>Container for nested types declared in the PrepareCydavioConversationalAi message type.</summary>
                public static partial class Types
                {
                    public sealed partial class DocumentOffsetMap : IMessage<DocumentOffsetMap>, IMessage, IEquatable<DocumentOffsetMap>, IDeepCloneable<DocumentOffsetMap>, IBufferMessage
                    {
                        /// <summary>
                        /// The parser builds each incoming message into a fresh, empty instance
                        /// from this factory, so parsed results share no state.
                        /// </summary>
                        private static readonly MessageParser<DocumentOffsetMap> _parser = new MessageParser<DocumentOffsetMap>(() => new DocumentOffsetMap());
                        /// <summary>
                        /// Tag 18 is field 2 with wire type 2 (length-delimited), so every segment
                        /// is read and written as its own tagged, length-prefixed submessage; the
                        /// write, size and read paths all use this one codec.
                        /// </summary>
                        private static readonly FieldCodec<OffsetMapSegment> _repeated_segments_codec = FieldCodec.ForMessage(18, OffsetMapSegment.Parser);

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public override bool Equals(object other)
                        {
                            // A null argument or an object of another type becomes null through
                            // the as cast and so compares unequal in the typed overload.
                            return Equals(other as DocumentOffsetMap);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public bool Equals(DocumentOffsetMap other)
                        {
                            if (ReferenceEquals(other, null))
                            {
                                return false;
                            }
                            if (ReferenceEquals(other, this))
                            {
                                return true;
                            }
                            // Fields are compared in the order guid, segments (element by
                            // element), then unknown fields, and the first mismatch returns false.
                            if (DocumentGuid != other.DocumentGuid) return false;
                            if(!segments_.Equals(other.segments_)) return false;
                            return Equals(_unknownFields, other._unknownFields);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public override int GetHashCode()
                        {
                            int hash = 1;
                            // An empty guid adds nothing, matching the writer, which omits empty
                            // strings; the parts are combined with XOR, so messages that are equal
                            // under Equals get equal hashes.
                            if (DocumentGuid.Length != 0) hash ^= DocumentGuid.GetHashCode();
                            hash ^= segments_.GetHashCode();
                            // A null unknown-field set adds nothing to the hash.
                            if (_unknownFields != null)
                            {
                                hash ^= _unknownFields.GetHashCode();
                            }
                            return hash;
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public override string ToString()
                        {
                            // Renders the message as JSON text for debugging output.
                            return JsonFormatter.ToDiagnosticString(this);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public void WriteTo(CodedOutputStream output)
                        {
                            // Routes through IBufferMessage.InternalWriteTo below, which does the
                            // actual field encoding.
                            output.WriteRawMessage(this);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        void IBufferMessage.InternalWriteTo(ref WriteContext output)
                        {
                            // An empty string is the protobuf default and is skipped, so a message
                            // with no guid, no segments and no unknown fields encodes to zero
                            // bytes.
                            if (DocumentGuid.Length != 0)
                            {
                                output.WriteRawTag((byte) DistinctiveWordsFieldNumber);
                                output.WriteString(DocumentGuid);
                            }
                            // Writes nothing for an empty list; otherwise it writes one tag-18
                            // record per segment, in list order.
                            segments_.WriteTo(ref output, _repeated_segments_codec);
                            if (_unknownFields != null)
                            {
                                // Unknown fields captured while parsing are written back out, so
                                // data from fields this type does not declare survives a
                                // read-write round trip.
                                _unknownFields.WriteTo(ref output);
                            }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public int CalculateSize()
                        {
                            int size = 0;
                            if (DocumentGuid.Length != 0)
                            {
                                // One byte for the tag, plus the length prefix and the UTF-8
                                // bytes; for example, the guid abc costs 1 + 1 + 3 = 5 bytes.
                                size += 1 + CodedOutputStream.ComputeStringSize(DocumentGuid);
                            }
                            // Includes each segment's tag, length prefix and encoded body.
                            size += segments_.CalculateSize(_repeated_segments_codec);
                            if (_unknownFields != null)
                            {
                                size += _unknownFields.CalculateSize();
                            }
                            return size;
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public void MergeFrom(DocumentOffsetMap other)
                        {
                            // A null source is ignored instead of throwing.
                            if (other == null)
                            {
                                return;
                            }
                            // Only a non-empty guid overwrites, so merging from a message that has
                            // none keeps the current value.
                            if (other.DocumentGuid.Length != 0)
                            {
                                DocumentGuid = other.DocumentGuid;
                            }  
                            // Segments are appended, not replaced: merging a map with 2 segments
                            // into one with 3 leaves 5, and merging the same source twice
                            // duplicates its entries.
                            segments_.Add(other.segments_);
                            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        public void MergeFrom(CodedInputStream input)
                        {
                            // Delegates to InternalMergeFrom, so a read adds to the existing
                            // content: a guid overwrites and segments append.
                            input.ReadRawMessage(this);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
                        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
                        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
                        {
                            uint tag;
                            // ReadTag returns 0 at the end of the input, which ends the loop.
                            while ((tag = input.ReadTag()) != 0)
                            {
                                // Wire type 4 marks an end-group tag; returning here hands control
                                // back to an enclosing group parser.
                                if ((tag & 7) == 4) return;
                                switch(tag) {
                                  default:
                                    // Unrecognised tags are kept instead of dropped, so
                                    // InternalWriteTo can write them back out.
                                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                                    break;
                                  // Tag 10 is field 1 with wire type 2; if the field occurs more
                                  // than once, the last value wins.
                                  case 10:
                                    DocumentGuid = input.ReadString();
                                    break;
                                  case 18: {
                                    // Each tag-18 record appends one segment, and repeated records
                                    // accumulate in read order.
                                    segments_.AddEntriesFrom(ref input, _repeated_segments_codec);
                                    break;
                                  }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Cases numbered 1 to 25 name the alternatives of the reply; None is 0, so a default value
        /// of this enum reads as None.
        /// </summary>
        public enum ReplyOneofCase
        {
            None = 0,
            Search = 1,
            NamedEntityRecognition = 2,
            SentimentAnalysis = 3,
            Synonyms = 4,
            LanguageDetection = 5,
            ExpertSearch = 6,
            Lexemes = 7,
            Boundaries = 8,
            Concepts = 9,
            DistinctiveWords = 10,
            GetInternals = 11,
            OpinionMiningResults = 12,
            EstimateCodeProposals = 13,
            EstimateIntentionalCoding = 14,
            EstimateSummaries = 15,
            CodeProposals = 16,
            GenerateIntentionalCodingQuestions = 17,
            IntentionalCoding = 18,
            CodeClustering = 19,
            CodeSuggestions = 20,
            Summaries = 21,
            ExecutePrompts = 22,
            StartChatbot = 23,
            AskChatbot = 24,
            PrepareCydavioConversationalAi = 25,
        }
    }
}
