/*
 * Evaluates query terms and breaks cycles. A term's Id is held in VisitedTermIds only while that
 * term is being evaluated, and a term met again inside its own evaluation yields an empty set.
 * When a context is set, results are narrowed to Context.AllQueryElements. The static EvaluateTerm
 * helpers create a short-lived processor for one call, optionally seeded with ids to treat as
 * already visited.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;

namespace RENVETIX.ElsaTia.Model.Query
{
    public class QueryProcessor<T> : IDisposable
        where T : ProjectLibraryObject
    {
        private TermComponent<T> _ContextTerm = null;
        private bool disposedValue;

        internal HashSet<Guid> VisitedTermIds { get; } = new HashSet<Guid>();

        public static ISet<T> EvaluateTerm(TermComponent<T> termComponent)
        {
            using (var processor = new QueryProcessor<T>())
            {
                return processor.Evaluate(termComponent);
            }
        }

        public static ISet<T> EvaluateTerm(TermComponent<T> termComponent, HashSet<Guid> visited)
        {
            using (var processor = new QueryProcessor<T>(visited))
            {
                return processor.Evaluate(termComponent);
            }
        }

        public IQueryContext<T> Context { get; set; }

        internal void RememberTermId(Guid id)
        {
            this.VisitedTermIds.Add(id);
        }

        public QueryProcessor()
        {
        }

        /// <summary>
        /// Seeded ids are never removed by Evaluate, so those terms always evaluate to an empty set
        /// with this processor.
        /// </summary>
        public QueryProcessor(HashSet<Guid> visited)
        {
            this.VisitedTermIds.UnionWith(visited);
        }

        public QueryProcessor(IQueryContext<T> context) : this()
        {
            this.Context = context;
        }

        /// <summary>
        /// Example: A contains B, which contains A. Evaluate(A) adds A, and evaluating B reaches A
        /// again and gets an empty set. A is then removed, so a later sibling can still evaluate
        /// it.
        /// </summary>
        public ISet<T> Evaluate(TermComponent<T> term)
        {
            if (this.VisitedTermIds.Contains(term.Id))
            {
                return new HashSet<T>();
            }
            else
            {
                this.VisitedTermIds.Add(term.Id);
                var set = term.Evaluate(this);
                this.VisitedTermIds.Remove(term.Id);
                if (this.Context != null)
                {
                    set.IntersectWith(this.Context.AllQueryElements);
                }
                return set;
            }
        }

        public TermComponent<T> ContextTerm
        {
            get { return _ContextTerm; }
            set { _ContextTerm = value; }
        }

        #region IDisposable Support

        /// <summary>
        /// Only flips disposedValue; no resources are freed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose( bool disposing ) above.
            Dispose(true);
        }
        #endregion
    }
}
