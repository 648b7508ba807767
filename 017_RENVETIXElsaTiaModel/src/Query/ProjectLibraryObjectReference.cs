/*
 * A query term that points at one project library object by its Guid and runtime type, and caches
 * the object itself once it is known. It is built either directly from an object, or from a
 * materializer stream. In the stream case only the id and type are known until Resolve or
 * ReplaceProject supplies an object. Serialize always writes format version 2: the id bytes
 * followed by an Int32 code from the private type enum, while the materializer still accepts
 * version 1, which stored a type name string. Only the exact types listed in the enum round-trip;
 * any other type is written as Undefined and reads back as typeof(object).
 */
using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.Query
{
    public sealed class ProjectLibraryObjectReference : QueryTermBase
    {
        /// <summary>
        /// Null for a reference built by the materializer until Resolve or ReplaceProject assigns
        /// an object; the public constructor fills it immediately.
        /// </summary>
        private ProjectLibraryObject CachedObject;

        /// <summary>
        /// Version 2 streams store these values as Int32, so the existing numbers must stay fixed;
        /// 0 is also what Serialize writes for a null ObjectType.
        /// </summary>
        private enum ObjectReferenceTypeIdentifyer
        {
            Undefined = 0,
            Tag = 1,
            Document = 2,
            Memo = 3,
            TagGroup = 4,
            DocumentGroup = 5,
            MemoGroup = 6,
            Project = 7,
            NetworkViewGroup = 8,
            RelationTypeGroup = 9,
            NetworkView = 10,
            Folder = 11
        }

        /// <summary>
        /// Uses == on Type, so only exact types match: a type derived from Tag, for example, maps
        /// to Undefined, is written as 0 and reads back as typeof(object).
        /// </summary>
        private static ObjectReferenceTypeIdentifyer MapReferenceType(Type type)
        {
            if (type == typeof(Tag))
            {
                return ObjectReferenceTypeIdentifyer.Tag;
            }
            else if (type == typeof(Document))
            {
                return ObjectReferenceTypeIdentifyer.Document;
            }
            else if (type == typeof(Memo))
            {
                return ObjectReferenceTypeIdentifyer.Memo;
            }
            else if (type == typeof(NetworkView))
            {
                return ObjectReferenceTypeIdentifyer.NetworkView;
            }
            else if (type == typeof(TagGroup))
            {
                return ObjectReferenceTypeIdentifyer.TagGroup;
            }
            else if (type == typeof(DocumentGroup))
            {
                return ObjectReferenceTypeIdentifyer.DocumentGroup;
            }
            else if (type == typeof(MemoGroup))
            {
                return ObjectReferenceTypeIdentifyer.MemoGroup;
            }
            else if (type == typeof(NetworkViewGroup))
            {
                return ObjectReferenceTypeIdentifyer.NetworkViewGroup;
            }
            else if (type == typeof(RelationTypeGroup))
            {
                return ObjectReferenceTypeIdentifyer.RelationTypeGroup;
            }
            else if (type == typeof(Project))
            {
                return ObjectReferenceTypeIdentifyer.Project;
            }
            else if (type == typeof(Folder))
            {
                return ObjectReferenceTypeIdentifyer.Folder;
            }
            else
            {
                return ObjectReferenceTypeIdentifyer.Undefined;
            }
        }

        /// <summary>
        /// Undefined or any unknown value reads back as typeof(object).
        /// </summary>
        private static Type GetReferenceType(ObjectReferenceTypeIdentifyer typeIdentifyer)
        {
            switch (typeIdentifyer)
            {
                case ObjectReferenceTypeIdentifyer.Tag:
                    return typeof(Tag);
                case ObjectReferenceTypeIdentifyer.Document:
                    return typeof(Document);
                case ObjectReferenceTypeIdentifyer.Memo:
                    return typeof(Memo);
                case ObjectReferenceTypeIdentifyer.NetworkView:
                    return typeof(NetworkView);
                case ObjectReferenceTypeIdentifyer.TagGroup:
                    return typeof(TagGroup);
                case ObjectReferenceTypeIdentifyer.DocumentGroup:
                    return typeof(DocumentGroup);
                case ObjectReferenceTypeIdentifyer.MemoGroup:
                    return typeof(MemoGroup);
                case ObjectReferenceTypeIdentifyer.NetworkViewGroup:
                    return typeof(NetworkViewGroup);
                case ObjectReferenceTypeIdentifyer.RelationTypeGroup:
                    return typeof(RelationTypeGroup);
                case ObjectReferenceTypeIdentifyer.Project:
                    return typeof(Project);
                case ObjectReferenceTypeIdentifyer.Folder:
                    return typeof(Folder);
                default:
                    return typeof(object);
            }
        }

        /// <summary>
        /// Stays null after a version 1 stream with an empty or unfound type name; a version 2
        /// stream always gives a type, typeof(object) for unknown codes.
        /// </summary>
        internal Type ObjectType { get; private set; }

        private ProjectLibraryObject Object
        {
            get
            {
                return this.CachedObject;
            }
            // Keeps ObjectId and ObjectType in step with the cached object; the value must be
            // non-null because Id and GetType() are read from it.
            set
            {
                this.CachedObject = value;
                this.ObjectId = this.CachedObject.Id;
                this.ObjectType = this.CachedObject.GetType();
            }
        }

        internal Guid ObjectId { get; private set; }

        /// <summary>
        /// Takes id and runtime type from obj at once, so this reference can be serialized without
        /// a library.
        /// </summary>
        public ProjectLibraryObjectReference(ProjectLibraryObject obj)
        {
            this.Object = obj;
        }

        /// <summary>
        /// The base constructor has already consumed the element type and the base version byte;
        /// this reads the subclass version, then the 16 Guid bytes, then type information whose
        /// encoding depends on that version.
        /// </summary>
        internal ProjectLibraryObjectReference(QueryTermMaterializer materializer) : base(materializer)
        {
            byte version = materializer.ReadVersion();

            byte[] binaryArrayguid = materializer.Reader.ReadBytes(Marshal.SizeOf(typeof(Guid)));
            this.ObjectId = new Guid(binaryArrayguid);

            switch (version)
            {
                case 1:
                    String typeName = materializer.Reader.ReadString();
                    // Version 1 stored a type name; an empty string means no type, and
                    // Type.GetType returns null when the named type cannot be found.
                    this.ObjectType = typeName == String.Empty ? null : System.Type.GetType(typeName);
                    break;
                case 2:
                    // Codes outside the enum fall to GetReferenceType's default and become
                    // typeof(object).
                    ObjectReferenceTypeIdentifyer typeIdentifyer = (ObjectReferenceTypeIdentifyer)materializer.Reader.ReadInt32();
                    this.ObjectType = GetReferenceType(typeIdentifyer);
                    break;
                default:
                    materializer.UnknownVersion(version, this);
                    break;
            }
        }

        /// <summary>
        /// A Project reference is taken straight from library.Project rather than looked up; either
        /// way the setter overwrites ObjectId and ObjectType with those of the returned object.
        /// </summary>
        public ProjectLibraryObject Resolve(ProjectLibrary library)
        {
            if (this.ObjectType == typeof(Project))
            {
                this.Object = library.Project;
            }
            else
            {
                this.Object = library.ResolveReference(this);
            }

            return this.Object;
        }

        internal override void Serialize(QueryTermSerializer serializer)
        {
            base.Serialize(serializer);

            // Always version 2, so a reference read from a version 1 stream is saved with the enum
            // code instead of the type name.
            serializer.WriteVersion(2);
            serializer.Writer.Write(this.ObjectId.ToByteArray());
            // A null type and an unmapped type both write 0 (Undefined), which reads back as
            // typeof(object) rather than null.
            if (this.ObjectType == null)
            {
                serializer.Writer.Write(0);
            }
            else
            {
                serializer.Writer.Write((Int32)MapReferenceType(this.ObjectType));
            }

            // Passes the cached object, which is still null for a deserialized reference that was
            // never resolved.
            serializer.EnsureLibrary(this.Object);
        }

        public override QueryTermType Type
        {
            get
            {
                return QueryTermType.ObjectReference;
            }
        }

        internal override QueryTermElementType QueryElementType { get; set; }

        /// <summary>
        /// Points this reference at the given project whatever it referred to before, taking over
        /// the project's id and type.
        /// </summary>
        internal override void ReplaceProject(Project project)
        {
            this.Object = project;
        }

        /// <summary>
        /// Double dispatch to the visitor's ProjectLibraryObjectReference overload; a null visitor
        /// is rejected first.
        /// </summary>
        public override void Accept(IQueryTermVisitor visitor)
        {
            Contract.RequiresNotNull(visitor, "visitor");
            visitor.Visit(this);
        }
    }
}
