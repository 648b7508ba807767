/*
 * Models a user that belongs to one project, linked by a project id and an object reference held
 * in the nested Properties storage. Every public and internal constructor leads to the (name,
 * uuid, author, owner) constructor, which draws a fresh Guid when no id is given; Recreate
 * rebuilds a user with a known id and owner. A user counts as deleted whenever its project id is
 * empty, and the integrity checks require an existing project and a non-empty name. The property
 * definitions, taken from AtlasModelDefinition.Current, read and write the storage fields, resolve
 * the project through the library's cache, and tie the link to the project's UsersRelation.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using System;
using System.ComponentModel;
using System.Threading;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel;

[InternalDoNotObfuscate]
public partial class User : Entity
{
    #region Entity type related

    public override EntityType EntityType { get { return RENVETIX.ElsaTia.Model.CoreModel.EntityType.User; } }

    #endregion

    #region Constructors

    /// <summary>
    /// Used for materialization; starts with an empty id and a null name, author and owner.
    /// </summary>
    private User()
        : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
    { }

    public User(string name, User author, User owner)
            : this(name, null, author, owner)
    { }
    internal User(string name, User owner)
            : this(name, null, null, owner)
    { }
    /// <summary>
    /// A user made this way has no author and no owner.
    /// </summary>
    internal User(Guid? uuid, string name) : this(name, uuid, null, null) { }

    /// <summary>
    /// Goes through the (name, owner) overload, so it ends up with a new id and a null author and
    /// owner.
    /// </summary>
    public User(string name)
            : this(name, null)
    { }

    /// <summary>
    /// The constructor the others lead to; a null uuid gets a new id. Callers that know the user's
    /// id (the licence's user, an imported user) make users with it.
    /// </summary>
    internal User(string name, Guid? uuid, User author, User owner)
            : base(InstantiationReason.Creation, uuid ?? Guid.NewGuid(), name, author, owner)
    { }

    /// <summary>
    /// Rebuilds a user with a known id and owner; the author is not restored.
    /// </summary>
    private User(Guid? uuid, string name, User owner)
            : this(name, uuid, null, owner)
    { }

    /// <summary>
    /// MemberwiseClone makes a shallow copy: every field, including the one holding the id, is
    /// copied as it is, and reference-typed fields are shared with the original.
    /// </summary>
    public object Replicate()
    {
        return MemberwiseClone();
    }

    #endregion

    #region Static methods

    internal static User Recreate(Guid? id, string name, User owner)
    {
        return new User(id, name, owner);
    }
    #endregion

    #region Integrity related methods

    /// <summary>
    /// The check tests only the project id. A user whose project id was never set, which leaves it
    /// at Guid.Empty in fresh storage, also reads as deleted.
    /// </summary>
    public override bool IsDeleted => ProjectId == Guid.Empty;

    /// <summary>
    /// ProjectId must refer to a Project that exists.
    /// </summary>
    internal override void CheckDataIntegrity(IntegrityCheckContext context)
    {
        base.CheckDataIntegrity(context);
        context.CheckItemExists<Project>(this, ProjectId, "ProjectId");
    }

    /// <summary>
    /// Besides a non-null Project, a user must have a non-empty Name, a check that MemoType does
    /// not make.
    /// </summary>
    internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
        base.CheckModelIntegrity(context, primaryRelationReachable);
        context.CheckNotNull(this, this.Project, "Project");
       context.CheckNotEmpty(this, Name, "Name");
    }

    /// <summary>
    /// Reports a Project reference that points to a deleted object.
    /// </summary>
    internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
        base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
        context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, "Project");
    }

    #endregion

    #region Property-related
    #region Definitions

    public UserDefinition Definition => (UserDefinition)this.DefinitionOverride;

    /// <summary>
    /// Read from AtlasModelDefinition.Current on every access; Definition casts it to
    /// UserDefinition.
    /// </summary>
    private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.User;

    #endregion

    #region Property storage

    #region Factory

    protected override PropertyObject.Properties CreatePropertyStorage()
    {
        return new Properties(); 
    }
    #endregion
    /// <summary>
    /// Per-instance storage for the project link; only the nested definitions can reach its private
    /// fields.
    /// </summary>
    public new class Properties : Entity.Properties
    {
        private Guid ProjectId;
        private ObjectReference<Project> Project;

        #region Constructors

        public Properties()
        { }

        #endregion

        /// <summary>
        /// Captured once when Properties is first initialized, so a later change of
        /// AtlasModelDefinition.Current does not reach these fields.
        /// </summary>
        internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.User.ProjectIdProperty;
        internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.User.ProjectRelation;
        #region Property definition classes

        public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<User, User.Properties>
        {
            #region Constructors

            internal ProjectIdPropertyDefinition(UserDefinition @class) : base(@class, "ProjectId") { this.Class = @class; }

            #endregion

            #region Accessors

            public UserDefinition Class { get; }
            #endregion

            #region Property storage related methods
            /// <summary>
            /// The transaction is not used; the stored field is returned as it is.
            /// </summary>
            protected override Guid GetPropertyValue(User propertyObject, User.Properties propertyStorage, Transaction transaction)
            {
                return propertyStorage.ProjectId;
            }


            protected override void SetPropertyValue(User propertyObject, User.Properties propertyStorage, Transaction transaction, Guid value)
            {
                propertyStorage.ProjectId = value;
            }

            #endregion
        }

        /// <summary>
        /// Pairs this many-to-one link with the project's UsersRelation on the other side and with
        /// ProjectIdProperty as its id.
        /// </summary>
        public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<User, User.Properties, Project>
        {
            #region Constructors

            internal ProjectRelationDefinition(UserDefinition @class)
                : base(@class, "Project", @class.Model.Project)
            {
                this.Class = @class;
                this.RelatedClass = @class.Model.Project;
            }
            #endregion

            #region Accessors

            public UserDefinition Class { get; }
            public ProjectDefinition RelatedClass { get; }

            public override IOneToManyRelationDefinition<Project, User> RelatedRelation
            {
                get { return this.RelatedClass.UsersRelation; }
            }

            public override ManyToOneIdPropertyDefinition<User, Properties> RelatedObjectIdProperty
            {
                get { return this.Class.ProjectIdProperty; }
            }

            #endregion

            #region Property storage related methods

            protected override ObjectReference<Project> GetObjectReference(User propertyObject, Properties propertyStorage, Transaction transaction)
            {
                return propertyStorage.Project;
            }


            protected override ObjectReference<Project> SetObjectReference(User propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
            {
                // Swaps the reference atomically and returns the argument; the previous reference
                // is dropped.
                Interlocked.Exchange(ref propertyStorage.Project, objectReference);
                return objectReference;
            }

            #endregion

            #region Object reference related methods

            protected override Project GetRelatedObject(User propertyObject, Guid id)
            {
                // Resolves the id through the owning library's Project cache.
                return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
            }
            #endregion
        }
        #endregion
    }

    #endregion

    #region Accessors

    /// <summary>
    /// Hidden from editor browsing; the private setter means only code inside User writes the id
    /// directly.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Guid ProjectId
    {
        get { return GetProperty<User, Guid>(Properties.ProjectIdProperty); }
        private set { SetProperty<User, Guid>(Properties.ProjectIdProperty, value); }
    }

    /// <summary>
    /// NotMapped keeps the navigation property out of mappings that honor the attribute.
    /// </summary>
    [NotMapped]
    public Project Project
    {
        get { return GetProperty<User, Project>(Properties.ProjectProperty); }
        set { SetProperty<User, Project>(Properties.ProjectProperty, value); }
    }

    #endregion
    #endregion


    #region Hierarchy related

    #region Methods: navigating relations

    /// <summary>
    /// Visits the project as a secondary relation after the base class's secondary visits.
    /// </summary>
    internal override void AcceptSecondary(ProjectVisitorHelper visitor)
    {
        base.AcceptSecondary(visitor);
        visitor.VisitSecondary(this.Project, this);
    }

    #endregion
    #endregion
}
