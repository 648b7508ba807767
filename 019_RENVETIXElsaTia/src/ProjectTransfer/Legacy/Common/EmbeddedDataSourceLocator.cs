/*
 * Parses a serialized locator string into metadata for an embedded data source, reading two chunks
 * from one StringReader. The first chunk gives a reference id and a character size, and the second
 * gives name, UUID, creation time, author and modification time. The reads must stay in this order
 * because each one consumes the next token. AsMediaContentHandle turns RefId into an
 * embedded-location handle.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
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

        public EmbeddedDataSourceLocator(string locationString) {
            StringReader flatReader = new StringReader(locationString);
            StringReader tokenizer = new StringReader(flatReader.NextChunkListEntry());

            string rawRefId = tokenizer.NextChunkListEntry();
            // rawRefId must be non-empty since index 0 is read; a leading marker character
            // matching the "@" literal is dropped from RefId.
            if(rawRefId[0]== StringExtensions.NlsNeutral("@")[0])
            {
                RefId = rawRefId.Substring(1);
            }
            else
            {
                RefId = rawRefId;
            }

            CharSize = tokenizer.NextLongNumber();

            tokenizer = new StringReader(flatReader.NextChunk());

            Name = tokenizer.NextChunkListEntry();

            // An unparsable UUID entry is still consumed but leaves Uuid null.
            if(Guid.TryParse(tokenizer.NextListEntryString(), out Guid uuid))
            {
                Uuid = uuid;
            }
            Created = tokenizer.NextDateTimeListEntry();
            AuthorName = tokenizer.NextListEntryString();
            Modified = tokenizer.NextDateTimeListEntry();
        }


        public MediaContentHandle AsMediaContentHandle()
        {
            MediaContentHandle mediaContentHandle = new MediaContentHandle(MediaContentLocationType.EmbeddedGuid);
            // The location is the fixed prefix followed directly by RefId, which no longer carries
            // the leading marker.
            mediaContentHandle.ContentLocation =  StringExtensions.NlsNeutral("EmbeddedDataSources\\>>") + RefId;
            return mediaContentHandle;
        }

    }
}
