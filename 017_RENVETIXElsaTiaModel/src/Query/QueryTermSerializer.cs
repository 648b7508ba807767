/*
 * Writes a query term tree into a length-prefixed binary layout that QueryTermMaterializer reads
 * back. Serialize writes a zero int32 placeholder and the element and term types as int16. It then
 * lets the item write its payload through item.Serialize(this), which calls Serialize again for
 * nested terms. Finally it seeks back to fill in the payload size, so the stream must support
 * seeking.
 */
using System ;
using System.IO ;
using RENVETIX.ElsaTia.Common ;
using Core = RENVETIX.ElsaTia.Model.Core ;

namespace RENVETIX.ElsaTia.Model.Query
{
    public class QueryTermSerializer
    {
        public BinaryWriter Writer { get; private set; }

        public static byte[] SerializeToBytes(QueryTermBase item)
        {
            MemoryStream stream = new MemoryStream();
            Serialize(item, stream);
            // ToArray copies the whole buffer no matter where the stream position is.
            return stream.ToArray();
        }

        public static void Serialize(QueryTermBase item, Stream stream)
        {
            Contract.RequiresNotNull(item, "item");
            Contract.RequiresNotNull(stream, "stream");
            QueryTermSerializer serializer = new QueryTermSerializer(new BinaryWriter(stream));
            serializer.Serialize(item);
        }

        private QueryTermSerializer(BinaryWriter writer)
        {
            Writer = writer;
        }

        public void Serialize(QueryTermBase item)
        {
            long startPosition = Writer.BaseStream.Position;
            Writer.Write((int)0);                         // write dummy as placeholder for element size
            WriteElementType(item.QueryElementType);      // for element-specific materializers to work
            WriteType(item.Type);
            item.Serialize(this);
            long endPosition = Writer.BaseStream.Position;
            Writer.BaseStream.Position = startPosition;
            // Nested items lie inside the payload, so they count toward the parent's size.
            // Example: start 0 and end 28 give 28 - 4 - 2 - 2 = 20 payload bytes.
            int typelessSize = (int)(endPosition - startPosition - 4/*int for total size */ - 2/*type*/ - 2 /*elementType*/);
            Writer.Write(typelessSize);                   // actual size
            // Returning to the end means the next sibling or trailing field is written after this
            // item and not over the patched header.
            Writer.BaseStream.Position = endPosition;
        }

        public void WriteVersion(byte version)
        {
            Writer.Write(version);
        }

        private void WriteType(QueryTermType type)
        {
            Writer.Write((Int16)type);
        }

        private void WriteElementType(QueryTermElementType elementType)
        {
            Writer.Write((Int16)elementType);
        }

        internal void EnsureLibrary(Core.ProjectLibraryObject obj)
        {
        }

        public override string ToString()
        {
            return Writer.BaseStream.Position.ToString();
        }
    }
}
