/*
 * A leaf of a query term tree: it pairs an atomic operator with library objects as arguments, and
 * evaluation and change tracking pass those arguments to the operator. Arguments are kept twice,
 * as live objects and as persistable references. Serialization writes only the references, and
 * loading rebuilds only the references, so ResolveReferences must run against the library before
 * anything that reads Arguments. Containment, impact checks, integrity checks, project
 * replacement, visitor traversal and argument collection each walk one of these two arrays, and
 * the term never has children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.Query
{
    public sealed class AtomicTerm<T> : TermComponent<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Live argument objects. After loading through the materializer this stays null until
        /// ResolveReferences fills it from _References, index by index.
        /// </summary>
        ProjectLibraryObject[] _Arguments;
        /// <summary>
        /// Persistable references to the arguments, in the same order as _Arguments. Serialize
        /// writes these, not the live objects, and the loading constructor reads them back.
        /// </summary>
        ProjectLibraryObjectReference[] _References;

        /// <summary>
        /// Return a new term that applies an <see cref="ElementsOperator{T}"/> to the given library object.
        /// </summary>
        public static AtomicTerm<T> NewElementsTerm(ProjectLibraryObject libraryObject)
        {
            return new AtomicTerm<T>(new ElementsOperator<T>(), libraryObject);
        }

        public IEnumerable<ProjectLibraryObject> Arguments => _Arguments;

        public IEnumerable<ProjectLibraryObjectReference> References => _References;

        /// <summary>
        /// Builds a one-argument term with a fresh Guid and creates the matching reference at once,
        /// so both arrays hold one entry and the term can be evaluated without a resolve step.
        /// </summary>
        public AtomicTerm(AtomicOperator<T> op, ProjectLibraryObject libraryObject) : base(Guid.NewGuid())
        {
            Operator = op;
            _Arguments = new[] { libraryObject };
            _References = new[] { new ProjectLibraryObjectReference(libraryObject) };
        }

        internal override void Serialize(QueryTermSerializer serializer)
        {
            // this base call is mandatory, because the base sets the version
            base.Serialize(serializer);
            // Version 1
            serializer.WriteVersion(1);
            // The count goes before the references so the loading constructor knows how many to
            // read back after ReadInt32.
            serializer.Writer.Write(Arguments.Count());
            foreach (var t in References)
            {
                serializer.Serialize(t);
            }
        }

        public override QueryTermType Type => QueryTermType.AtomicTerm;

        /// <summary>
        /// Reads the layout Serialize writes: version, count, then that many references. Only the
        /// references are restored here; _Arguments is left for ResolveReferences.
        /// </summary>
        internal AtomicTerm(QueryTermMaterializer materializer) : base(materializer)
        {
            var version = materializer.ReadVersion();
            if (version == 1)
            {
                var count = materializer.Reader.ReadInt32();
                _References = new ProjectLibraryObjectReference[count];
                for (var i = 0; i < count; i++)
                {
                    _References[i] = (ProjectLibraryObjectReference)materializer.Materialize();
                }
            }
            else
            {
                // Any version other than 1 is handed to the materializer, and nothing more is read
                // from the stream.
                materializer.UnknownVersion(version, this);
                return;
            }
        }

        /// <summary>
        /// An <see cref="AtomicTerm{T}"/> has no children.
        /// </summary>
        /// <returns><c>false</c></returns>
        public override bool HasChildren()
        {
            return false;
        }

        /// <summary>
        /// An <see cref="AtomicTerm{T}"/> contains a given library object, iff it is
        /// one of the <see cref="AtomicTerm{T}.Arguments"/>.
        /// </summary>
        public override bool Contains(ProjectLibraryObject libraryObject)
        {
            // Checks every argument, whereas Any looks only at the first one.
            return Arguments.Any(t => t == libraryObject);
        }

        /// <summary>
        /// An <see cref="AtomicTerm{T}"/> will be affected by a given library object,
        /// iff it is the first of the <see cref="AtomicTerm{T}.Arguments"/> or affects the query held by that argument.
        /// </summary>
        public override bool Any(ProjectLibraryObject libraryObject)
        {
            // Only the first argument is considered, so later arguments never make this return
            // true.
            ProjectLibraryObject argument = Arguments.FirstOrDefault();
            if (argument == libraryObject)
            {
                return true;
            }
            // If that argument holds a query itself, the check recurses into that query's term. A
            // term built on a saved query is then affected by anything that query depends on.
            // HasQuery is tested first so that GetTerm is called only when a query exists.
            var arg = argument as IQueryHolder<T>;
            return arg != null && arg.HasQuery() && arg.GetTerm().Any(libraryObject);
        }

        /// <summary>
        /// Called, when a query is loaded from the project.
        /// </summary>
        public override void ResolveReferences(ProjectLibrary library)
        {
            // The array is recreated, so any earlier live arguments are replaced. The live
            // arguments keep the same order as the references.
            _Arguments = new ProjectLibraryObject[_References.Length];
            for (var i = 0; i < _References.Length; i++)
            {
                _Arguments[i] = _References[i].Resolve(library);
            }
        }

        internal override void CheckDataIntegrity(ProjectLibraryObject obj, IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(obj, context);
            foreach (var reference in References)
            {
                // References to a Project are skipped, and ReplaceProject handles those. The
                // existence check runs only for other object types.
                if (reference.ObjectType != typeof(Project))
                {
                    context.CheckReferenceExists(obj, reference, "Argument".NlsNeutral());
                }
            }
        }

        internal override void Examine(List<Guid> missingEntityGuids, ObjectRepository db)
        {
            foreach (var reference in References)
            {
                // Gathers ids of referenced objects that the repository cache cannot find. An
                // empty Guid or a cached object ends the scan at that reference.
                if (reference.ObjectId.Equals(Guid.Empty))
                {
                    return;
                }
                if (db.GetCache(reference.ObjectType).GetItem(reference.ObjectId, false) != null)
                {
                    return;
                }
                missingEntityGuids.Add(reference.ObjectId);
            }
        }

        internal override void ReplaceProject(Project project)
        {
            foreach (var reference in References)
            {
                // Only Project references are retargeted to the given project; the other
                // references keep their target.
                if (reference.ObjectType == typeof(Project))
                {
                    reference.ReplaceProject(project);
                }
            }
        }

        public override ISet<T> Evaluate(QueryProcessor<T> processor)
        {
            // The cast holds because the public constructor takes only an AtomicOperator. The
            // operator receives the live arguments, so references must be resolved first.
            return ((AtomicOperator<T>)Operator).Evaluate(Arguments, processor);
        }

        public override void TrackChanges(ChangeTracker changeTracker)
        {
            ((AtomicOperator<T>)Operator).TrackChanges(Arguments, changeTracker);
        }

        public override void TrackChanges(ChangeTracker changeTracker, HashSet<ProjectLibraryObject> visited)
        {
            ((AtomicOperator<T>)Operator).TrackChanges(Arguments, changeTracker, visited);
        }

        public override void Accept(IQueryTermVisitor visitor)
        {
            visitor.RequiresNotNull(nameof(visitor));
            // The visitor sees this term first, then whatever the base visits, then each reference
            // in order.
            visitor.Visit(this);
            base.Accept(visitor);
            foreach (var reference in References)
            {
                reference.Accept(visitor);
            }
        }

        internal override void CollectArguments(HashSet<IEntityTree> arguments, HashSet<Guid> visitedTerms)
        {
            // Only arguments that are entity trees are collected. visitedTerms goes unused, since
            // an atomic term has no child terms to revisit.
            foreach (var entityTree in Arguments.OfType<IEntityTree>())
            {
                arguments.Add(entityTree);
            }
        }

    }

}
