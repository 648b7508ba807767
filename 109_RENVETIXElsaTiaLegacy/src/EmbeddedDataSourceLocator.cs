/*
 * Parses an embedded data source's location string into its fields and turns its reference into a
 * media content handle. The constructor reads two chunks in order from one reader. The first chunk
 * gives the reference id and a size. The second gives the name, an optional GUID, the creation
 * date, the author and the modification date. AsMediaContentHandle uses only RefId.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy.Common;
using PointF = System.Drawing.PointF;

namespace RENVETIX.ElsaTia.Legacy
{
    public class EmbeddedDataSourceLocator
    {
        public DateTime Created { get; }
        public DateTime Modified { get; }

        public string Name { get; }
        public Guid? Uuid { get; }
        public string RefId { get; }
        public string AuthorName { get; }
        public long CharSize { get; }

        public EmbeddedDataSourceLocator(string locationString)
        {
            var textReader = new StringReader(locationString);
            var firstChunk = new StringReader(textReader.NextChunkListEntry());
            var firstWord = firstChunk.NextChunkListEntry();

            // A leading '@' is dropped, so "@abc" and "abc" both give RefId "abc".
            if (firstWord[0] == '@')
                RefId = firstWord.Substring(1);
            else
                RefId = firstWord;
            CharSize = firstChunk.NextLongNumber();

            var secondChunk = new StringReader(textReader.NextChunk());
            Name = secondChunk.NextChunkListEntry();
            Guid uuid;
            // Uuid stays null when the entry is not a parseable GUID, but the entry is still
            // consumed, so the dates and author that follow keep their positions.
            if (Guid.TryParse(secondChunk.NextListEntryString(), out uuid))
                Uuid = uuid;
            Created = secondChunk.NextDateTimeListEntry();
            AuthorName = secondChunk.NextListEntryString();
            Modified = secondChunk.NextDateTimeListEntry();
        }

        public ATLASti.Model.MediaModel.MediaContentHandle AsMediaContentHandle()
        {
            var answer = new ATLASti.Model.MediaModel.MediaContentHandle(ATLASti.Model.MediaModel.MediaContentLocationType.Embedded);
            // The content location is the fixed embedded-sources prefix followed by RefId.
            answer.ContentLocation = @"EmbeddedDataSources\>>".NlsNeutral() + RefId;
            return answer;
        }
    }
}
