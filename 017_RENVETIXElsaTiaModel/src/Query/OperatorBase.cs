/*
 * Three abstract bases for query operators. OperatorBase carries the arity contract, the mapped
 * element type and the visitor hook. Operator<T> evaluates over sub-terms, and AtomicOperator<T>
 * evaluates over application objects. Concrete operators override Arity and Evaluate, and call an
 * arity check on the operands before evaluating them. Change tracking takes two paths: Operator<T>
 * forwards it to each sub-term, while AtomicOperator<T> sends it to the query contexts of its
 * objects and skips objects already in a visited set.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;

    using RENVETIX.ElsaTia.Common;
    using Model.Core;
    using Model.CoreModel;

    /// <summary>
    /// Base class for all operators (compatible with operators that take terms
    /// as well as application objects).
    /// </summary>
    public abstract class OperatorBase<T> : QueryTermBase
        where T : ProjectLibraryObject
    {
        /// <summary>
        /// Operators built in code derive their element type from T, while materialized operators
        /// get it through the materializer base constructor instead.
        /// </summary>
        protected OperatorBase()
        {
            QueryElementType = TermComponent<T>.MapType(typeof(T));
        }

        internal OperatorBase(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        internal override QueryTermElementType QueryElementType { get; set; }

        public abstract int Arity { get; }

        /// <summary>
        /// True means exactly Arity operands are required; false means Arity is only a minimum.
        /// </summary>
        public abstract bool HasStrictArity { get; }

        public override void Accept(IQueryTermVisitor visitor)
        {
            Contract.RequiresNotNull(visitor, "visitor");

            visitor.Visit(this);
        }
    }

    /// <summary>
    /// Base class for all common (i.e. generic) operators on TermComponents,
    /// like terms.
    /// </summary>
    public abstract class Operator<T> : OperatorBase<T> where T : ProjectLibraryObject
    {
        protected Operator()
        {
            QueryElementType = TermComponent<T>.MapType(typeof(T));
        }

        internal Operator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        /// <summary>
        /// Count enumerates the arguments. Example: with Arity 2, a single operand throws.
        /// </summary>
        public void CheckMinArgumentsArity(IEnumerable<TermComponent<T>> arguments)
        {
            if (arguments.Count() < Arity)
            {
                throw new System.ArgumentException("Missing operands.".NlsNeutral());
            }
        }

        public override bool HasStrictArity
        {
            get { return true; }
        }

        public abstract ISet<T> Evaluate(IEnumerable<TermComponent<T>> arguments, QueryProcessor<T> processor);

        /// <summary>
        /// Exact check used by strict-arity operators: any count other than Arity throws.
        /// </summary>
        protected void CheckArgumentsArity(IEnumerable<TermComponent<T>> arguments)
        {
            if (arguments.Count() != Arity)
            {
                throw new System.ArgumentException("Wrong number of operands.".NlsNeutral());
            }
        }

        /// <summary>
        /// Forwards tracking to each argument without a visited set.
        /// </summary>
        public void TrackChanges(IEnumerable<TermComponent<T>> arguments, ChangeTracker tracker)
        {
            foreach (var argument in arguments)
            {
                argument.TrackChanges(tracker);
            }
        }

        /// <summary>
        /// Passes one shared visited set down to every argument, so objects already visited by one
        /// argument are known to the next.
        /// </summary>
        public virtual void TrackChanges(IEnumerable<TermComponent<T>> arguments, ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
        {
            foreach (var argument in arguments)
            {
                argument.TrackChanges(tracker, visited);
            }
        }
    }

    /// <summary>
    /// Base class for all atomic operators on TermComponents that
    /// are based on application objects.
    /// </summary>
    public abstract class AtomicOperator<T> : OperatorBase<T> where T : ProjectLibraryObject
    {
        protected AtomicOperator()
        {
        }

        internal AtomicOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override int Arity
        {
            get { return 1; }
        }

        public override bool HasStrictArity
        {
            get { return true; }
        }

        public abstract ISet<T> Evaluate(IEnumerable<ProjectLibraryObject> arguments, QueryProcessor<T> processor);

        protected void CheckArgumentsArity(IEnumerable<ProjectLibraryObject> arguments)
        {
            if (arguments.Count() != Arity)
            {
                throw new System.ArgumentException("Wrong number of operands.".NlsNeutral());
            }
        }

        /// <summary>
        /// Starts a tracking pass with a fresh, empty visited set.
        /// </summary>
        public virtual void TrackChanges(IEnumerable<ProjectLibraryObject> arguments, ChangeTracker tracker)
        {
            TrackChanges(arguments, tracker, new HashSet<ProjectLibraryObject>());
        }

        /// <summary>
        /// Arguments are collected into a set so that duplicates are tracked once, and objects
        /// already in visited are skipped. A recursive context gets the visited set so it can
        /// extend the walk; a plain query context tracks without it, and any other object is
        /// ignored. This method never adds to visited itself.
        /// </summary>
        public virtual void TrackChanges(IEnumerable<ProjectLibraryObject> arguments, ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
        {
            var objectsWithVisitableContext = new HashSet<ProjectLibraryObject>();

            foreach (var argument in arguments)
            {
                objectsWithVisitableContext.Add(argument);

                if (argument is Entity)
                {
                    objectsWithVisitableContext.Add((Entity)argument);
                }
            }

            foreach (ProjectLibraryObject estimatedQueryContext in objectsWithVisitableContext)
            {
                if (!visited.Contains(estimatedQueryContext))
                {
                    var recursiveQueryContext = estimatedQueryContext as IRecursiveQueryContext<T>;
                    if (recursiveQueryContext != null)
                    {
                        recursiveQueryContext.TrackChanges(tracker, visited);
                    }
                    else
                    {
                        var queryContext = estimatedQueryContext as IQueryContext<T>;
                        if (queryContext != null)
                        {
                            queryContext.TrackChanges(tracker);
                        }
                    }
                }
            }
        }
    }
}
