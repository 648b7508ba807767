/*
 * Turns the binary layout written by QueryTermSerializer back into query term objects. The static
 * entry points wrap the bytes or stream in a BinaryReader and a private materializer. Materialize
 * reads each item's header. It uses the element type to pick the generic argument T and the term
 * type to pick the concrete class. That class's materializing constructor then reads its own
 * payload through Reader, calling ReadVersion for each class level and Materialize again for
 * nested terms. ElementType is instance state that each nested header overwrites, so it always
 * holds the element type of the item whose header was read most recently.
 */
using System ;
using System.IO ;
using RENVETIX.ElsaTia.Common ;
using Core = RENVETIX.ElsaTia.Model.Core ;
using Data = RENVETIX.ElsaTia.Model.Data ;
using IntegrityCheck = RENVETIX.ElsaTia.Model.IntegrityCheck ;
using Internals = RENVETIX.ElsaTia.Model.Internals ;

namespace RENVETIX.ElsaTia.Model.Query
{
    /// <summary>
    /// Memory-based materialization of query terms
    /// </summary>
    public class QueryTermMaterializer
    {
        /// <summary>
        /// Maps a stored term type to a new instance whose constructor reads the rest of the item.
        /// DownOperator, UpOperator and SiblingOperator have no class of their own here: each of
        /// them builds an ElementsOperator&lt;T&gt;, as ElementsOperator does. Undefined and any
        /// value not listed throw InvalidDataException. That includes ObjectReference, which
        /// Materialize(type) handles before calling this.
        /// </summary>
        private static QueryTermBase CreateInstance<T>(QueryTermType type, QueryTermMaterializer materializer)
            where T : Core.ProjectLibraryObject
        {
            switch (type)
            {
                case QueryTermType.AtomicTerm:
                    return new AtomicTerm<T>(materializer);
                case QueryTermType.DownOperator:
                case QueryTermType.UpOperator:
                case QueryTermType.SiblingOperator:
                    return new ElementsOperator<T>(materializer);
                case QueryTermType.Term:
                    return new Term<T>(materializer);
                case QueryTermType.EmptyTerm:
                    return new EmptyTerm<T>(materializer);
                case QueryTermType.UnionOperator:
                    return new UnionOperator<T>(materializer);
                case QueryTermType.IntersectionOperator:
                    return new IntersectionOperator<T>(materializer);
                case QueryTermType.DifferenceOperator:
                    return new DifferenceOperator<T>(materializer);
                case QueryTermType.SymmetricDifferenceOperator:
                    return new SymmetricDifferenceOperator<T>(materializer);
                case QueryTermType.ComplementOperator:
                    return new ComplementOperator<T>(materializer);
                case QueryTermType.IdentityOperator:
                    return new IdentityOperator<T>(materializer);
                case QueryTermType.ElementsOperator:
                    return new ElementsOperator<T>(materializer);
                case QueryTermType.QuotationsOperator:
                    return new QuotationsOperator<T>(materializer);
                case QueryTermType.FollowsOperator:
                    return new FollowsOperator<T>(materializer);
                case QueryTermType.PrecedesOperator:
                    return new PrecedesOperator<T>(materializer);
                case QueryTermType.OverlapsOperator:
                    return new OverlapsOperator<T>(materializer);
                case QueryTermType.OverlappedByOperator:
                    return new OverlappedByOperator<T>(materializer);
                case QueryTermType.WithinOperator:
                    return new WithinOperator<T>(materializer);
                case QueryTermType.EnclosesOperator:
                    return new EnclosesOperator<T>(materializer);
                case QueryTermType.CooccurOperator:
                    return new CooccurOperator<T>(materializer);
                case QueryTermType.Undefined:
                default:
                    throw new InvalidDataException(string.Format("Cannot materialize object of type {0}.".NlsNeutral(), type));
            }
        }

        public static QueryTermBase Materialize(byte[] bytes)
        {
            // The whole array is read from position 0, so it must begin with an item header.
            return Materialize(new MemoryStream(bytes));
        }

        public static QueryTermBase Materialize(Stream stream)
        {
            Contract.RequiresNotNull(stream, "stream");
            // One reader serves the entire recursion, so nested items are read in exactly the
            // order the serializer wrote them.
            QueryTermMaterializer materializer = new QueryTermMaterializer(new BinaryReader(stream));
            return materializer.Materialize();
        }

        public BinaryReader Reader { get; private set; }

        public Data.ProjectLibrary Library { get; private set; }
        internal QueryTermElementType ElementType { get; private set; }

        private QueryTermMaterializer(BinaryReader reader)
        {
            Reader = reader;
        }

        public QueryTermBase Materialize()
        {
            // The header has four bytes of size, then two of element type, then two of term type,
            // in the serializer's order. Reading the size advances the stream to the two type
            // fields.
            int typelessSize = Reader.ReadInt32();
            // Stored on the instance because Materialize(type) dispatches on it after the term
            // type has been read.
            ElementType = (QueryTermElementType)Reader.ReadInt16();
            QueryTermType type = (QueryTermType)Reader.ReadInt16();
            long p1 = Reader.BaseStream.Position;
            QueryTermBase instance = Materialize(type);
            long p2 = Reader.BaseStream.Position;
            return instance;
        }

        private QueryTermBase Materialize(QueryTermType type)
        {
            // Object references are built without consulting ElementType, so any element type is
            // accepted for them.
            if (type == QueryTermType.ObjectReference)
            {
                // This is a Project Library Tag object reference to be resolved after Materialize()
                return new ProjectLibraryObjectReference(this);
            }

            // Chooses T from the element type; for example, Quotation with term type Term yields
            // Term<Quotation>.
            switch (ElementType)
            {
                case QueryTermElementType.Tag:
                    return CreateInstance<Model.CoreModel.Tag>(type, this);
                case QueryTermElementType.Memo:
                    return CreateInstance<Model.CoreModel.Memo>(type, this);
                case QueryTermElementType.Document:
                    return CreateInstance<Model.CoreModel.Document>(type, this);
                case QueryTermElementType.Quotation:
                    return CreateInstance<Model.CoreModel.Quotation>(type, this);
                case QueryTermElementType.NetworkView:
                    return CreateInstance<Model.CoreModel.NetworkView>(type, this);
                default: // should never reach this point, so probably better leave without Localization
                    throw new InvalidDataException(string.Format("Cannot materialize object of generic element type {0}.".NlsNeutral(), ElementType));
            }
        }

        /// <summary>
        /// Each class level writes one version byte through QueryTermSerializer.WriteVersion.
        /// Constructors read theirs base first, so TermComponent's byte comes before Term's.
        /// </summary>
        public byte ReadVersion()
        {
            return Reader.ReadByte();
        }

        /// <summary>
        /// Always throws, so callers never continue after an unrecognised version.
        /// </summary>
        public void UnknownVersion(byte version, QueryTermBase item)
        {
            throw new InvalidOperationException(string.Format("Item {0} cannot materialize version {1}.".NlsNeutral(), item, version));
        }

        /// <summary>
        /// Reports the current stream offset, which shows where reading stopped when
        /// materialization fails.
        /// </summary>
        public override string ToString()
        {
            return Reader.BaseStream.Position.ToString();
        }
    }
}
