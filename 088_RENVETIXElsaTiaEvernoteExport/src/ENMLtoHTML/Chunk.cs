namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML {
    /// <summary>
    /// One piece of the note markup as the <see cref="Chunker"/> cuts it: its kind and its text.
    /// The chunk processor turns LinkedContent chunks that hold an image into Image chunks.
    /// </summary>
    class Chunk {
        internal ChunckType Type { get; set; }
        internal string Content { get; }

        internal Chunk(ChunckType type, string content) {
            Type = type;
            Content = content;
            }
        }
    }
