/*
 * Gives read access to a document's content, either as a stream or as a file, through callbacks.
 * It adds a PreferFile flag, session, project and medium identifiers, and a free tag.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Content
{
    public interface IDocumentContentAccessor
    {
        void ReadAccessStream(Action<Stream> action);

        void ReadAccessFile(Action<FileInfo> action);

        bool PreferFile {get;}

        Guid ApplicationSessionId { get; }

        Guid ProjectSessionId { get; }

        Guid ProjectId { get; }

        Guid MediumId { get; }

        object Tag { get; }
    }
}
