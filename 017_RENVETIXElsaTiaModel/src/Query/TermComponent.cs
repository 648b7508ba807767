/*
 * Defines the query term tree. TermComponent<T> is the base for nodes typed by a library object
 * kind T, and Term<T> is the inner node that holds an ordered list of children. Each node carries
 * a Guid Id, an optional Operator and a Parent link, and Term sets Parent whenever it adopts a
 * child. Serialization writes one version block per class level, base first, and the materializing
 * constructors read the blocks in the same order. Term's editing methods call TrimEmptyTerms after
 * most changes, so the number of children stays in step with Operator.Arity through EmptyTerm
 * placeholders. Evaluation and change tracking pass the children to the operator.
 */
using System ;
using System.Collections.Generic ;
using System.Linq ;
using System.Runtime.InteropServices ;
using RENVETIX.ElsaTia.Common ;
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel ;
using Core = RENVETIX.ElsaTia.Model.Core ;
using IntegrityCheck = RENVETIX.ElsaTia.Model.IntegrityCheck ;

namespace RENVETIX.ElsaTia.Model.Query
{
    public abstract class TermComponent<T> : QueryTermBase
            where T : Core.ProjectLibraryObject
    {
        public Guid Id { get; private set; }

        protected TermComponent()
        {
            // The element type is written into every serialized header; the materializer cannot
            // read back a node whose T maps to Undefined.
            QueryElementType = MapType(typeof(T));
        }

        protected TermComponent(Guid id)
            : this()
        {
            // Term.CollectArguments relies on Id to detect a term that reappears on its own path.
            Id = id;
        }

        public abstract bool HasChildren();

        public abstract bool Any(Core.ProjectLibraryObject libraryObject);

        public abstract bool Contains(Core.ProjectLibraryObject libraryObject);

        internal override QueryTermElementType QueryElementType { get; set; }

        /// <summary>
        /// Compares exact types, so a subclass of one of the five model types maps to Undefined.
        /// </summary>
        internal static QueryTermElementType MapType(Type type)
        {
            if (type == typeof(CoreModel.Tag))
                return QueryTermElementType.Tag;
            if (type == typeof(CoreModel.Document))
                return QueryTermElementType.Document;
            if (type == typeof(CoreModel.Quotation))
                return QueryTermElementType.Quotation;
            if (type == typeof(CoreModel.Memo))
                return QueryTermElementType.Memo;
            if (type == typeof(CoreModel.NetworkView))
                return QueryTermElementType.NetworkView;
            return QueryTermElementType.Undefined;
        }

        /// <summary>
        /// The left-hand-side operator of the expression
        /// (y in x "operator" y)
        /// </summary>
        public OperatorBase<T> Operator { get; set; }

        public TermComponent<T> Parent { get; internal set; }

        internal override void Serialize(QueryTermSerializer serializer)
        {
            base.Serialize(serializer);
            // The version 2 layout is one version byte, 16 Guid bytes, a bool flag, and, if the
            // flag is true, the operator as a complete nested item with its own header.
            serializer.WriteVersion(2);
            serializer.Writer.Write(Id.ToByteArray());
            if (Operator == null)
            {
                serializer.Writer.Write(false);
            }
            else
            {
                serializer.Writer.Write(true);
                serializer.Serialize(Operator);
            }
        }

        internal TermComponent(QueryTermMaterializer materializer)
            : base(materializer)
        {
            // Version 1 data has no stored Id, so each load of such data assigns a new random Id.
            byte version = materializer.ReadVersion();
            switch (version)
            {
                case 1:
                    Id = Guid.NewGuid();
                    break;
                case 2:
                    // A Guid is 16 bytes, matching Id.ToByteArray() in Serialize.
                    byte[] bytes = materializer.Reader.ReadBytes(Marshal.SizeOf(typeof(Guid)));
                    Id = new Guid(bytes);
                    break;
                default:
                    materializer.UnknownVersion(version, this);
                    break;
            }
            // Reads the flag written by Serialize; a nested item that is not an OperatorBase<T>
            // fails the cast.
            if (materializer.Reader.ReadBoolean())
                Operator = (OperatorBase<T>)materializer.Materialize();
            else
                Operator = null;
        }

        /// <summary>
        /// The base version tests only this node; Term overrides it to search its whole subtree.
        /// </summary>
        public virtual TermComponent<T> FirstOrDefault(Func<TermComponent<T>, bool> f)
        {
            if (f(this))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Recurses up the Parent links until it reaches a node with no parent. The check catches
        /// only a node that is its own direct parent.
        /// </summary>
        public TermComponent<T> GetRoot()
        {
            if (this == Parent)
                throw new ApplicationException("Recursive parent".NlsNeutral()); // Security check
            if (Parent == null)
                return this;
            return Parent.GetRoot();
        }

        /// <summary>
        /// Looks one level up only: a node counts as inverted when its parent's operator is a
        /// complement. A root is never inverted.
        /// </summary>
        public bool IsIverted()
        {
            if (Parent == null)
                return false;
            return Parent.Operator.Type == QueryTermType.ComplementOperator;
        }

        public abstract ISet<T> Evaluate(QueryProcessor<T> processor);

        public abstract void TrackChanges(ChangeTracker changeTracker);
        public abstract void TrackChanges(ChangeTracker changeTracker, HashSet<Core.ProjectLibraryObject> visited);

        public virtual void ForEach(Action<TermComponent<T>> action)
        {
            action(this);
        }

        /// <summary>
        /// A leaf shows the visitor only its operator; a null operator means nothing is visited.
        /// </summary>
        public override void Accept(IQueryTermVisitor visitor)
        {
            if (Operator == null)
                return;
            Operator.Accept(visitor);
        }

        /// <summary>
        /// Starts with an empty set of visited Ids. The base CollectArguments adds nothing, so the
        /// result depends on overrides.
        /// </summary>
        public virtual IReadOnlySet<CoreModel.IEntityTree> AllArguments()
        {
            HashSet<CoreModel.IEntityTree> arguments = new HashSet<CoreModel.IEntityTree>();
            CollectArguments(arguments, new HashSet<Guid>());
            return arguments;
        }

        internal virtual void CollectArguments(
            HashSet<CoreModel.IEntityTree> arguments, HashSet<Guid> visitedTerms)
        {
            // cycle-save double traversal implemented in Term:TermComponent
        }
    }

    /// <summary>
    /// Inner node of the term tree: applies Operator to Children, in list order, as its arguments.
    /// </summary>
    public sealed class Term<T> : TermComponent<T>
            where T : Core.ProjectLibraryObject
    {
        public IReadOnlyCollection<TermComponent<T>> Children
        {
            get
            {
                return _Children;
            }
        }

        /// <summary>
        /// Order matters because operators receive the children in this order. TrimEmptyTerms and
        /// DistinctArguments can replace the list object, so a Children reference taken earlier may
        /// hold a superseded list.
        /// </summary>
        private List<TermComponent<T>> _Children = new List<TermComponent<T>>();

        /// <summary>
        /// Each child is adopted as it is added. A node passed as its own child makes the
        /// constructor throw. Example: an operator with Arity 2 and one argument A gives [A,
        /// EmptyTerm] after trimming.
        /// </summary>
        public Term(Operator<T> op, IEnumerable<TermComponent<T>> arguments)
            : base(Guid.NewGuid())
        {
            Operator = op;
            foreach (TermComponent<T> child in arguments)
            {
                _Children.Add(child);
                if (this == child)
                    throw new ApplicationException("Illegal tree structure".NlsNeutral());
                child.Parent = this;
            }
            TrimEmptyTerms();
        }

        public Term(Operator<T> op, TermComponent<T> term)
            : this(op, new TermComponent<T>[] { term })
        {
        }

        public Term(Operator<T> op, TermComponent<T> term1, TermComponent<T> term2)
            : this(op, new TermComponent<T>[] { term1, term2 })
        {
        }

        internal override void Serialize(QueryTermSerializer serializer)
        {
            base.Serialize(serializer);
            serializer.WriteVersion(1);
            // The child count is written first so the materializing constructor knows how many
            // nested items to read.
            serializer.Writer.Write(Children.Count);
            foreach (TermComponent<T> child in Children)
                serializer.Serialize(child);
        }

        public override QueryTermType Type
        {
            get
            {
                return QueryTermType.Term;
            }
        }

        /// <summary>
        /// The base constructor has already read Id and Operator at this point, so on the stream
        /// Term's version byte and children follow the TermComponent block. Children are taken as
        /// stored, without trimming.
        /// </summary>
        internal Term(QueryTermMaterializer materializer)
            : base(materializer)
        {
            byte version = materializer.ReadVersion();
            switch (version)
            {
                case 1:
                    {
                        int n = materializer.Reader.ReadInt32();
                        for (int i = 0; i < n; i++)
                        {
                            TermComponent<T> child = (TermComponent<T>)materializer.Materialize();
                            _Children.Add(child);
                            child.Parent = this;
                        }
                    }
                    break;
                default:
                    materializer.UnknownVersion(version, this);
                    break;
            }
        }

        /// <summary>
        /// Inserts at the front, not the end. Example: with Arity 2, [A, EmptyTerm] plus B becomes
        /// [B, A, EmptyTerm], and trimming then drops the placeholder, giving [B, A].
        /// </summary>
        public void AddChild(TermComponent<T> childTerm)
        {
            Contract.RequiresNotNull(childTerm, "childTerm");
            _Children.Insert(0, childTerm);
            childTerm.Parent = this;
            TrimEmptyTerms();
        }

        // used in query edit
        public void Swap(TermComponent<T> first, TermComponent<T> second)
        {
            // Does nothing unless both are children; the count and Parent links are unchanged, so
            // no trimming is needed.
            Contract.RequiresNotNull(first, "first");
            Contract.RequiresNotNull(second, "second");
            int i1 = _Children.IndexOf(first);
            if (i1 < 0)
                return;
            int i2 = _Children.IndexOf(second);
            if (i2 < 0)
                return;
            _Children[i1] = second;
            _Children[i2] = first;
        }

        public void AppendChildren(IEnumerable<TermComponent<T>> children, TermComponent<T> afterTerm)
        {
            Contract.RequiresNotNull(children, "children");
            List<TermComponent<T>> argList = new List<TermComponent<T>>(children);
            TermComponent<T> one = null;
            // Taken before afterTerm is checked, so an empty children sequence throws even when
            // afterTerm is not found.
            one = argList[0];
            int outputIndex = _Children.IndexOf(afterTerm);
            if (outputIndex < 0)
                return;
            // A placeholder at afterTerm is overwritten by the first new child; the remaining
            // children are inserted after it. Example: [A, EmptyTerm] with [X, Y] after the
            // placeholder gives [A, X, Y].
            if (_Children[outputIndex].Type == QueryTermType.EmptyTerm)
            {
                _Children[outputIndex] = one;
                one.Parent = this;
                argList.Remove(one);
            }
            int ii = outputIndex + 1;
            foreach (TermComponent<T> child in argList)
            {
                _Children.Insert(ii++, child);
                child.Parent = this;
            }
            TrimEmptyTerms();
        }

        // used in query edit
        public void ExchangeTerm(TermComponent<T> oldTerm, TermComponent<T> newTerm)
        {
            // Replaces the child at the same index so argument order is kept; an unknown oldTerm
            // leaves the list unchanged.
            int i = _Children.IndexOf(oldTerm);
            if (i < 0)
                return;
            _Children[i] = newTerm;
            newTerm.Parent = this;
            TrimEmptyTerms();
        }

        // used in query edit
        public void RemoveChild(TermComponent<T> childTerm)
        {
            int i = _Children.IndexOf(childTerm);
            if (i < 0)
                return;
            // At exactly Arity children the slot becomes an EmptyTerm so that positions hold.
            // Example: Arity 2, removing A from [A, B] gives [EmptyTerm, B]; above Arity the child
            // is removed outright.
            if (_Children.Count == Operator.Arity)
            {
                EmptyTerm<T> emptyTerm = new EmptyTerm<T>();
                emptyTerm.Parent = this;
                _Children[i] = emptyTerm;
            }
            else
            {
                _Children.Remove(childTerm);
            }
            childTerm.Parent = null;
            TrimEmptyTerms();
        }

        /// <summary>
        /// Appends placeholders until the child count reaches Arity.
        /// </summary>
        private void FillMissingArguments()
        {
            while (_Children.Count < Operator.Arity)
            {
                EmptyTerm<T> emptyTerm = new EmptyTerm<T>();
                _Children.Add(emptyTerm);
                emptyTerm.Parent = this;
            }
        }

        private void TrimEmptyTerms()
        {
            // trailing empty terms always allowed
            int totalNonEmptyTerms = _Children.Count(c => c.Type != QueryTermType.EmptyTerm);
            int actualTerms = _Children.Count - totalNonEmptyTerms;
            int allowedEmptyTerms = (Operator.Arity - totalNonEmptyTerms).AtLeast(0);
            if (allowedEmptyTerms > actualTerms)
            {
                // The post-increment adds exactly the missing number. Example: Arity 2 with [A]
                // gives 1 allowed and 0 present, so one placeholder is appended.
                while (allowedEmptyTerms > actualTerms++)
                {
                    EmptyTerm<T> emptyTerm = new EmptyTerm<T>();
                    _Children.Add(emptyTerm);
                    emptyTerm.Parent = this;
                }
            }
            else if (totalNonEmptyTerms < _Children.Count)
            {
                // Keeps the first allowed empties in place and drops the rest. Example: Arity 3
                // with [A, E, E, E] gives [A, E, E]; Arity 2 with [A, E, B] gives [A, B].
                int et = 0;
                List<TermComponent<T>> newChildren = new List<TermComponent<T>>();
                foreach (TermComponent<T> c in _Children)
                {
                    if (c.Type == QueryTermType.EmptyTerm)
                    {
                        if (et++ >= allowedEmptyTerms)
                            continue;
                    }
                    newChildren.Add(c);
                }
                _Children = newChildren;
            }
        }

        /// <summary>
        /// Removes from the caller's list the arguments held by each atomic child with an
        /// ElementsOperator. The children are not changed.
        /// </summary>
        public void DistinctArguments(List<Core.ProjectLibraryObject> arguments)
        {
            HashSet<Core.ProjectLibraryObject> args = new HashSet<Core.ProjectLibraryObject>();
            List<TermComponent<T>> newChildren = new List<TermComponent<T>>();
            foreach (TermComponent<T> child in _Children)
            {
                if (child is Term<T> || child is EmptyTerm<T>)
                    newChildren.Add(child);
                else if (child.Operator.Type != QueryTermType.ElementsOperator)
                    newChildren.Add(child);
                else
                {
                    AtomicTerm<T> atomicTerm = child as AtomicTerm<T>; 
                    arguments.RemoveRange(atomicTerm.Arguments);
                }
            }
        }

        /// <summary>
        /// Keeps only the first ElementsOperator atomic child for each first argument. Example:
        /// [E(a), E(b), E(a)] becomes [E(a), E(b)]. Only the first argument of each child is
        /// compared.
        /// </summary>
        public void DistinctArguments()
        {
            HashSet<Core.ProjectLibraryObject> args = new HashSet<Core.ProjectLibraryObject>();
            List<TermComponent<T>> newChildren = new List<TermComponent<T>>();
            foreach (TermComponent<T> child in _Children)
            {
                if (child is Term<T> || child is EmptyTerm<T>)
                    newChildren.Add(child);
                else if (child.Operator.Type != QueryTermType.ElementsOperator)
                    newChildren.Add(child);
                else
                {
                    Core.ProjectLibraryObject arg = (child as AtomicTerm<T>).Arguments.First();
                    if (!args.Contains(arg))
                    {
                        args.Add(arg);
                        newChildren.Add(child);
                    }
                }
            }
            _Children = newChildren;
            TrimEmptyTerms(); // for consistency
        }

        public IEnumerable<TermComponent<T>> GetChildren()
        {
            return _Children;
        }

        public override bool HasChildren()
        {
            return Children.Count > 0;
        }

        public override bool Contains(Core.ProjectLibraryObject libraryObject)
        {
            // A term with no children contains nothing.
            return HasChildren() && Children.Any(t => t.Contains(libraryObject));
        }

        public override bool Any(Core.ProjectLibraryObject libraryObject)
        {
            return _Children.Any(c => c.Any(libraryObject));
        }

        /// <summary>
        /// Searches depth first in pre-order: this node first, then each child's subtree in list
        /// order.
        /// </summary>
        public override TermComponent<T> FirstOrDefault(Func<TermComponent<T>, bool> f)
        {
            TermComponent<T> firstOrDefault = base.FirstOrDefault(f);
            if (firstOrDefault != null)
            {
                return firstOrDefault;
            }
            foreach (TermComponent<T> child in _Children)
            {
                firstOrDefault = child.FirstOrDefault(f);
                if (firstOrDefault != null)
                {
                    return firstOrDefault;
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order: the action runs on this term before its descendants.
        /// </summary>
        public override void ForEach(Action<TermComponent<T>> action)
        {
            base.ForEach(action);
            foreach (TermComponent<T> child in _Children)
            {
                child.ForEach(action);
            }
        }

        /// <summary>
        /// Term holds no references of its own; it only passes the library down to every child.
        /// </summary>
        public override void ResolveReferences(Data.ProjectLibrary library)
        {
            foreach (TermComponent<T> child in _Children)
            {
                child.ResolveReferences(library);
            }
        }

        internal override void CheckDataIntegrity(Core.ProjectLibraryObject obj, IntegrityCheck.IntegrityCheckContext context)
        {
            // Checks this term's base data first, then each subtree, with the same object and
            // context.
            base.CheckDataIntegrity(obj, context);
            foreach (TermComponent<T> child in _Children)
            {
                child.CheckDataIntegrity(obj, context);
            }
        }

        internal override void Examine(List<Guid> missingEntityGuids, Internals.ObjectRepository repository)
        {
            foreach (TermComponent<T> child in _Children)
            {
                child.Examine(missingEntityGuids, repository);
            }
        }

        internal override void ReplaceProject(CoreModel.Project project)
        {
            foreach (TermComponent<T> child in _Children)
            {
                child.ReplaceProject(project);
            }
        }

        public override System.Collections.Generic.ISet<T> Evaluate(QueryProcessor<T> processor)
        {
            // Children are passed in their current order, which matters for order-sensitive
            // operators; an operator that is not an Operator<T> fails the cast.
            return ((Operator<T>)Operator).Evaluate(Children, processor);
        }

        public override void TrackChanges(ChangeTracker changeTracker)
        {
            ((Operator<T>)Operator).TrackChanges(Children, changeTracker);
        }

        public override void TrackChanges(ChangeTracker changeTracker, HashSet<Core.ProjectLibraryObject> visited)
        {
            ((Operator<T>)Operator).TrackChanges(Children, changeTracker, visited);
        }

        public override void Accept(IQueryTermVisitor visitor)
        {
            Contract.RequiresNotNull(visitor, "visitor");
            // Pre-order: the visitor sees this term, then its operator through the base Accept,
            // then each child's subtree.
            visitor.Visit(this);
            base.Accept(visitor);
            foreach (TermComponent<T> child in Children)
                child.Accept(visitor);
        }


        internal override void CollectArguments(
            HashSet<CoreModel.IEntityTree> arguments, HashSet<Guid> visitedTerms)
        {
            foreach (TermComponent<T> c in Children)
            {
                // visitedTerms holds only the Ids on the current path. Removing the Id after
                // recursion means a subterm reached by two separate paths is collected both times,
                // while a term that reappears among its own descendants is skipped.
                if (visitedTerms.Contains(c.Id))
                    continue;
                visitedTerms.Add(c.Id);
                c.CollectArguments(arguments, visitedTerms);
                visitedTerms.Remove(c.Id);
            }
        }
    }
}
