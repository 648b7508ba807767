/*
 * A term that stands for no result: evaluation gives an empty set, it contains and is affected by
 * no object, tracks no changes and has no children. Its operator is an identity operator. It
 * serializes only a version number on top of the base data, which the loading constructor reads
 * back.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Query
{

    public sealed class EmptyTerm<T>: TermComponent<T> where T: ProjectLibraryObject
    {

        public EmptyTerm() : base(Guid.NewGuid())
        {
            Operator = new IdentityOperator<T>();
        }

        public override bool Contains(ProjectLibraryObject libraryObject)
        {
            return false;
        }

        public override ISet<T> Evaluate(QueryProcessor<T> processor)
        {
            // A new set is made on each call, so a caller can change it without touching another
            // caller's result.
            return new HashSet<T>();
        }

        public override bool HasChildren()
        {
            return false;
        }

        public override bool Any(ProjectLibraryObject libraryObject)
        {
            return false;
        }

        public override void TrackChanges(ChangeTracker changeTracker)
        {
            return;
        }

        public override void TrackChanges(ChangeTracker changeTracker, HashSet<ProjectLibraryObject> visited)
        {
            return;
        }

        internal override void Serialize(QueryTermSerializer serializer)
        {
            // this base call is mandatory, because the base sets the version
            base.Serialize(serializer);
            // Version 1
            serializer.WriteVersion(1);
        }

        public override QueryTermType Type => QueryTermType.EmptyTerm;

        internal EmptyTerm(QueryTermMaterializer materializer) : base(materializer)
        {
            var version = materializer.ReadVersion();
            // Any version other than 1 goes to the materializer. There is no further data to read
            // either way.
            if (version != 1)
            {
                materializer.UnknownVersion(version, this);
            }
        }

        public override void Accept(IQueryTermVisitor visitor)
        {
            visitor.RequiresNotNull(nameof(visitor));
            visitor.Visit(this);
            base.Accept(visitor);
        }
    }

}
