/*
 * Cuts a string into consecutive chunks at a start tag and the nearest of one or more end tags.
 * Tagged spans get the given type, and the text between them gets the default type. Callers
 * construct it, call GetChunks, then read Chunks.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML {
    class Chunker {
        string StartTag;
        List<string> EndTags;
        string InputText;
        /// <summary>
        /// Never assigned, so it holds the default ChunckType value and labels untagged text.
        /// </summary>
        ChunckType Normal;
        ChunckType Other;

        internal List<Chunk> Chunks { get; private set; }

        internal Chunker(string input, string start, string end, ChunckType other) {
            StartTag = start;
            EndTags = new List<string>() { end };
            InputText = input;
            Other = other;
            }


        internal Chunker(string input, string start, List<string> end, ChunckType other) {
            StartTag = start;
            EndTags = end;
            InputText = input;
            Other = other;
            }


        /// <summary>
        /// Trace for 'a&lt;pre&gt;x&lt;/pre&gt;b': the start tag at 1 gives a leading chunk 'a'.
        /// EndIndex(1) returns 13, giving the tagged chunk '&lt;pre&gt;x&lt;/pre&gt;'. No further
        /// start tag follows, so the tail 'b' from 13 is added. A start tag at index 0 yields an
        /// empty leading chunk, and input with no start tag comes back as a single chunk.
        /// </summary>
        internal void GetChunks() {
            Chunks = new List<Chunk>();
            var location = InputText.IndexOf(StartTag);
            if (location >= 0) {
                Chunks.Add(new Chunk(Normal, InputText.Substring(0, location)));
                int last = -1;
                while (location >= 0) {
                    last = EndIndex(location);
                    if (last > 0) {
                        Chunks.Add(new Chunk(Other, InputText.Substring(location, last - location)));
                        location = InputText.IndexOf(StartTag, last);
                        if (location > 0) {
                            Chunks.Add(new Chunk(Normal, InputText.Substring(last, location - last)));
                            }
                        }
                    else {
                        location = -1;
                        }
                    }
                if (last > 0 && last < InputText.Length) {
                    Chunks.Add(new Chunk(Normal, InputText.Substring(last)));
                    }
                }
            else {
                Chunks.Add(new Chunk(Normal, InputText));
                }
            }


        /// <summary>
        /// Returns the index just past the earliest-ending end tag found at or after startIndex, or
        /// -1 when none occurs. With both '&lt;/en-media&gt;' and '/&gt;' listed, a self-closing
        /// '/&gt;' wins when it ends sooner.
        /// </summary>
        int EndIndex(int startIndex) {
            int length = -1;
            foreach (var endTag in EndTags) {
                int location = InputText.IndexOf(endTag, startIndex);
                if (location != -1) {
                    location += endTag.Length;
                    if (length > 0) {
                        length = Math.Min(length, location);
                        }
                    else {
                        length = location;
                        }
                    }
                }
            return length;
            }
        }
    }
