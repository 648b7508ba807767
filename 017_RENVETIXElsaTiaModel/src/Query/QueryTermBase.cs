/*
 * Abstract base for query terms, giving the term kind, element type, visitor dispatch and a
 * versioned binary format shared with subclasses. Serialize and the materializer constructor are
 * paired. The base writes version 1, and reads the element type and a version byte, before any
 * subclass data. Subclass overrides must therefore call the base first to keep the stream aligned.
 * The other virtual members are empty hooks for subclasses, and Accept(Action) visits with a
 * single delegate.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Query
{
    public abstract class QueryTermBase
    {
        public abstract QueryTermType Type { get; }

        internal abstract QueryTermElementType QueryElementType { get; set; }

        public abstract void Accept(IQueryTermVisitor visitor);

        internal virtual void Serialize(QueryTermSerializer serializer)
        {
            serializer.WriteVersion(1);
        }

        /// <summary>
        /// The version byte read here is discarded; subclasses read their own version right after
        /// it.
        /// </summary>
        internal QueryTermBase(QueryTermMaterializer materializer)
        {
            this.QueryElementType = materializer.ElementType;
            materializer.ReadVersion();
        }

        protected QueryTermBase()
        {
        }

        public virtual void ResolveReferences(ProjectLibrary library)
        {
        }

        internal virtual void CheckDataIntegrity(ProjectLibraryObject obj, IntegrityCheckContext context)
        {
        }

        internal virtual void Examine(List<Guid> missingEntityGuids, ObjectRepository repository)
        {
        }

        internal virtual void ReplaceProject(Project project)
        {
        }

        private class QueryTermVisitorWrapper : IQueryTermVisitor
        {
            private readonly Action<QueryTermBase> Visitor = null;

            public QueryTermVisitorWrapper(Action<QueryTermBase> visitor)
            {
                this.Visitor = visitor;
            }

            public void Visit(ProjectLibraryObjectReference reference)
            {
                this.Visitor(reference);
            }

            public void Visit<T>(OperatorBase<T> @operator) where T : ProjectLibraryObject
            {
                this.Visitor(@operator);
            }

            public void Visit<T>(Term<T> term) where T : ProjectLibraryObject
            {
                this.Visitor(term);
            }

            public void Visit<T>(EmptyTerm<T> term) where T : ProjectLibraryObject
            {
                this.Visitor(term);
            }

            public void Visit<T>(AtomicTerm<T> term) where T : ProjectLibraryObject
            {
                this.Visitor(term);
            }
        }

        /// <summary>
        /// Wraps the delegate in a visitor that forwards every Visit overload to it unchanged, so
        /// the caller handles all term kinds in one callback.
        /// </summary>
        public void Accept(Action<QueryTermBase> visitor)
        {
            Contract.RequiresNotNull(visitor, "visitor");
            this.Accept(new QueryTermVisitorWrapper(visitor));
        }
    }
}
