using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    ///<summary>
    ///This class manages a list of object IDs that cannot be resolved to an object in the database.
    ///</summary>
    internal class MissingObjectsList<TEntity> where TEntity : ProjectLibraryObject
    {
        ///<summary>
        ///Get a read-only version of the backing dictioary to enumerate the list of missing objects.
        ///</summary>
        ///<returns>The internal dictionary of object IDs that cannot be resolved to an object in the database, together with object references</returns>
        public IReadOnlyDictionary<Guid, ObjectRegistration> ObjectList => ObjectRegistrations;

        //The collection of registered objects
        private readonly Dictionary<Guid, ObjectRegistration> ObjectRegistrations = new Dictionary<Guid, ObjectRegistration>();
        ///<summary>
        ///Declaration for an object reference. This will subsequently be used as Dictionary value
        ///.</summary>
        public struct ObjectReference
        {
            //The object that references an unresolvable object
            public ProjectLibraryObject ReferencingObject { get; }

            // The delegate that is used to fix up the reference with the resolved object
            internal Action<ProjectLibraryObject, TEntity, RepairDataContext> FixupFunction { get; }

            ///<summary>
            ///Constructor that fills the values of the object reference in one line
            ///</summary>
            public ObjectReference(ProjectLibraryObject referencingObject, Action<ProjectLibraryObject, TEntity, RepairDataContext> fixupFunction)
            {
                ReferencingObject = referencingObject;
                FixupFunction = fixupFunction;
            }
        }

        ///<summary>
        ///<para>A helper class that encapsulates the functionality to save multiple object references per unresolvable object.
        ///</para>A single unsuccesful attempt to resolve an object may affect several referencing objects.</summary>
        public class ObjectRegistration
        {
            //A place holder for all object references
            private object References;

            // The resolved object, or null if not yet known or unresolvable
            public TEntity ResolvedObject { get; internal set; }

            ///<summary>
            ///Adds an object reference to the registration instance. This could be a single object reference or a list
            ///depending on the number of already registered references to the same unresolvable object.
            ///</summary> 
            public void AddReference(ProjectLibraryObject referencingObject, Action<ProjectLibraryObject, TEntity, RepairDataContext> fixupFunction)
            {
                if (References == null)         // the first reference
                {
                    // The first reference is stored as a bare struct, so the common
                    // single-reference case allocates no list.
                    References = new ObjectReference(referencingObject, fixupFunction);
                }
                else if (References is List<ObjectReference> list)  // more than two references; add to list
                {
                    // A list is already in place, so the reference is appended.
                    list.Add(new ObjectReference(referencingObject, fixupFunction));
                }
                else                                                // two references
                {
                    // Second reference: the stored struct is copied into a new list ahead of the
                    // new one, so registration order is kept.
                    var existingObjRef = (ObjectReference)References;
                    var objRefs = new List<ObjectReference>();
                    // The list is assigned before it is filled. References is therefore never null
                    // again once a second reference arrives.
                    References = objRefs;
                    objRefs.Add(existingObjRef);
                    objRefs.Add(new ObjectReference(referencingObject, fixupFunction));
                }
            }

            ///<summary>
            ///A cheap iterator method to avoid an allocated enumerator for single object references. This reduces the memory impact.
            ///</summary>
            public IEnumerable<ObjectReference> GetReferences()
            {
                if (References == null)
                    yield break;

                int i = 0;
                if (References is ObjectReference)
                {
                    // i is always zero here, so this check never exits. At most one item is
                    // yielded for a single stored reference.
                    if (i > 0) yield break;
                    i++;
                    yield return (ObjectReference)References;
                    yield break;
                }

                // Any non-null value that is not an ObjectReference is a list built by
                // AddReference.
                var list = (List<ObjectReference>)References;
                foreach (var node in list)
                {
                    yield return node;
                }
            }
        }
        #region Methods

        /// <summary>
        /// Registering the same id several times adds further references to one registration. It
        /// never creates a second entry.
        /// </summary>
        public void RegisterMissingObject(Guid id, ProjectLibraryObject referencingObject, Action<ProjectLibraryObject, TEntity, RepairDataContext> fixupFunction)
        {
            var reg = ObjectRegistrations.GetOrAddValue(id);
            reg.AddReference(referencingObject, fixupFunction);
        }

        public void RegisterResolvedObject(Guid id, TEntity obj)
        {
            // May create an entry with no references. FixupReferences then yields nothing for that
            // entry, and the resolved object goes unused.
            var reg = ObjectRegistrations.GetOrAddValue(id);
            reg.ResolvedObject = obj;
        }

        internal void FixupReferences(RepairDataContext context)
        {
            // Every registration is fixed up, including those never resolved. Their fix-up
            // functions receive a null ResolvedObject.
            foreach (var node in ObjectRegistrations)
            {
                foreach (var objRef in node.Value.GetReferences())
                {
                    // A reference registered without a fix-up function is skipped silently.
                    objRef.FixupFunction?.Invoke(objRef.ReferencingObject, node.Value.ResolvedObject, context);
                }
            }
        }
        #endregion Methods
    }
}
