/*
 * Models a project-owned memo category, with four built-in types identified by the fixed ids
 * below. Each built-in type has a specification that reads its names from the UiStrings resources:
 * the current UI culture's name, the invariant-culture name, and every translation in six listed
 * cultures. CreateInternalType builds a built-in type from its id, storing the invariant name as
 * Name and the localized one as DisplayName. GetNameForTransfer and ConsolidateName substitute the
 * invariant name for built-ins, and GetIdForInternalEquivalentType maps a name in any supported
 * language back to a built-in id. The project link lives in the nested Properties storage, reached
 * only through property definitions taken from AtlasModelDefinition.Current; the integrity checks
 * and the secondary visit both go through that link.
 */
using System.Linq;
using System.Threading;
using System;
using System.Collections.Generic;
using NLog.Config;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel;

[InternalDoNotObfuscate]
public partial class MemoType : Entity
{ 
    #region Special memo type guids
    /// <summary>
    /// Fixed ids of the built-in memo types; each is paired with a resource name in
    /// InternalTypeSpecifications below.
    /// </summary>
    public static readonly Guid MemoTypeIdForMemo = Guid.Parse("0B0020B2-1629-4D88-820F-643F2FF982F3".NlsNeutral());
    public static readonly Guid MemoTypeIdForCommentary = Guid.Parse("AA14C1B9-BA1E-4891-AC7C-F175DE35A367".NlsNeutral());
    public static readonly Guid MemoTypeIdForTheory = Guid.Parse("1C6503DB-C8CD-4159-8261-CB7D7656E047".NlsNeutral());
    public static readonly Guid MemoTypeIdForAISummary =  Guid.Parse("A2286F64-ACCF-4D7E-8CDF-E79EAD220EDC".NlsNeutral());
    
    #endregion
    #region Internal Memo Type Specification
    
    /// <summary>
    /// Names of one built-in type: the name in the current UI culture, the invariant-culture name,
    /// and every non-empty translation the type can be recognized by.
    /// </summary>
    private class InternalMemoTypeSpecification
    {
        public Guid Id { get; }
        
        public string LocalizedName { get; }
        
        public string InvariantName { get; }
    
        public string[] SupportedInvariantNames { get; }
        
        /// <summary>
        /// Looks the resource up three ways: current UI culture for LocalizedName, invariant
        /// culture for InvariantName, and each of six cultures for SupportedInvariantNames.
        /// InvariantName ends up in that set only if one of the six cultures yields the same
        /// string.
        /// </summary>
        public InternalMemoTypeSpecification(Guid id, string i18nResourceName)
        {
            Id = id;
            LocalizedName = UiStrings.ResourceManager.GetString(i18nResourceName);
            InvariantName = UiStrings.ResourceManager.GetString(i18nResourceName, CultureInfo.InvariantCulture);

            var hs = new HashSet<string>();
            foreach (var cultureString in new[] { "en", "de", "es", "pt", "zh", "fr" })
            {
                var ci = CultureInfo.GetCultureInfo(cultureString);
                var resource = UiStrings.ResourceManager.GetString(i18nResourceName, ci);
                // A culture whose lookup gives null or empty adds nothing, and identical
                // translations collapse in the set; if all six are empty, the type can't be found
                // by name.
                if (!string.IsNullOrEmpty(resource))
                {
                    hs.Add(resource);
                }
            }

            SupportedInvariantNames = hs.ToArray();
        }

        /// <summary>
        /// With explicit strings the type is recognized by its invariant name alone.
        /// </summary>
        public InternalMemoTypeSpecification(Guid id, string localizedName, string invariantName)
        {
            Id = id;
            LocalizedName = localizedName;
            InvariantName = invariantName;
            SupportedInvariantNames = [invariantName];
        }
        
        public bool TypeIsKnownAs(string requestedName)
        {
            // string.Equals here is ordinal and case-sensitive, so a name that differs from a
            // translation only in casing does not match.
            return SupportedInvariantNames.Any(supportedName => supportedName.Equals(requestedName));
        }
    }
    
    /// <summary>
    /// Order matters to GetIdForInternalEquivalentType: if two entries share a translation, the
    /// earlier entry wins.
    /// </summary>
    private static readonly InternalMemoTypeSpecification[] InternalTypeSpecifications = 
    [
        new (MemoTypeIdForMemo, "Global__Memo"),
        new (MemoTypeIdForCommentary, "CreateProjectAction__Commentary"),
        new (MemoTypeIdForTheory, "CreateProjectAction__Theory"),
        new (MemoTypeIdForAISummary, "MemoType__AI_Summary")
    ];

    /// <summary>
    /// Snapshot of the ids, in table order, taken once when the type is initialized.
    /// </summary>
    public static IReadOnlyCollection<Guid> InternalMemoTypeIds { get; } = InternalTypeSpecifications.Select(spec => spec.Id).ToArray();
    
    #endregion
    #region Entity type related

    public override EntityType EntityType => EntityType.MemoType;

    #endregion
    #region Backing fields
    /// <summary>
    /// Caches the localized name of a built-in type; stays null for user-defined types.
    /// </summary>
    string _DisplayName;
    #endregion
    #region Constructors

    /// <summary>
    /// Used for materialization; starts with an empty id and a null name, author and owner.
    /// </summary>
    private MemoType()
        : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
    { }

	internal MemoType(string name, User author, User owner)
        : base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
    { }

	/// <summary>
	/// Rebuilds a memo type with a known id (a new one when null); the author is not restored.
	/// </summary>
	private MemoType(Guid? id, string name, User owner)
        : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
    { }

	/// <summary>
	/// Passes no author to the base and then records the creation through RecordCreation, so the
	/// entry carries the caller's author and timestamp.
	/// </summary>
	internal MemoType(string name, User author, User owner, Guid id, DateTime timestamp)
        : base(InstantiationReason.Creation, id, name, null, owner)
    {
        RecordCreation(author, timestamp);
    }

    #endregion

    #region Static methods

    internal static MemoType Recreate(Guid? id, string name, User owner)
    {
        return new MemoType(id, name, owner);
    }


    /// <summary>
    /// Returns null for an id that has no specification. The owner also serves as the author. Name
    /// gets the invariant-culture name and DisplayName the current-culture one.
    /// </summary>
    internal static MemoType CreateInternalType(Guid id, User owner, DateTime timestamp)
    {
        var specification = InternalTypeSpecifications.FirstOrDefault(spec => spec.Id == id);
        if (specification is null)
        {
            return null;
        }
        return new MemoType(specification.InvariantName, owner, owner, id, timestamp) { DisplayName = specification.LocalizedName };
    }
    
    #endregion

     /// <summary>
     /// Copies a name only when it is non-empty. If the other type has a last modification entry,
     /// its author and timestamp are recorded here; otherwise the change log is left alone. A
     /// built-in type's cached DisplayName is not refreshed.
     /// </summary>
     internal void Update(MemoType otherMemoType)
    {
        //only update the name attribute - the id will never change
        if (!string.IsNullOrEmpty(otherMemoType.Name))
        {
            Name = otherMemoType.Name;
        }

        var modification = otherMemoType.ChangeLog.LastModificationEntry;
        if (modification is object)
        {
            ChangeLog.RecordModification(modification.Author, modification.Timestamp);
        }
    }

    #region Name transfer related methods

    [NotMapped]
    public string DisplayName
    {
        // The cache is filled only for ids found in the table, so a user type repeats the table
        // lookup on every read.
        get
        {
            // A built-in type caches its localized name on first read; a user type always shows
            // its current Name.
            if (_DisplayName is null)
            {
                var specification = InternalTypeSpecifications
                    .FirstOrDefault(spec => spec.Id == this.Id);
                if (specification is not null)
                {
                    _DisplayName = specification.LocalizedName;
                }
                else
                {
                    return Name;
                }
            }
            return _DisplayName;
        }
        private set
        {
            _DisplayName = value;
        }
    }

    /// <summary>
    /// Runs the action only when this entity's id belongs to a built-in type; for any other id it
    /// does nothing.
    /// </summary>
    private void WithInternalTypeSpecificationForIdDo(Action<InternalMemoTypeSpecification> action)
    {
        var internalTypeSpecification = InternalTypeSpecifications
            .FirstOrDefault(spec => spec.Id == Id);
        if (internalTypeSpecification is not null)
        {
            action(internalTypeSpecification);
        }
    }
    
    /// <summary>
    /// Resets a built-in type's Name to the invariant-culture name, for example when it holds a
    /// translation, and writes only when the two differ. User types keep their names.
    /// </summary>
    internal void ConsolidateName()
    {
        WithInternalTypeSpecificationForIdDo(internalTypeSpecification =>
        {
            var invariantName = internalTypeSpecification.InvariantName;
            if (invariantName != Name)
            {
                Name = invariantName;
            }
        });
    }


    /// <summary>
    /// Built-in types give their invariant name whatever Name currently holds. All other types, and
    /// a built-in whose invariant lookup returned null, give Name.
    /// </summary>
    public string GetNameForTransfer()
    {
        string name = null;
        WithInternalTypeSpecificationForIdDo(internalTypeSpecification =>
        {
            name = internalTypeSpecification.InvariantName;
        });
        return name ?? Name;
    }
    

    #endregion

    #region Integrity related methods

    /// <summary>
    /// ProjectId must refer to a Project that exists.
    /// </summary>
    internal override void CheckDataIntegrity(IntegrityCheckContext context)
    {
        base.CheckDataIntegrity(context);
        context.CheckItemExists<Project>(this, ProjectId, "ProjectId");
    }

    /// <summary>
    /// The Project relation must resolve to a non-null object.
    /// </summary>
    internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
        base.CheckModelIntegrity(context, primaryRelationReachable);
        context.CheckNotNull(this, this.Project, "Project");
    }

    /// <summary>
    /// Returns the built-in id whose translations include the name, or null for a null, empty or
    /// unknown name. For example, a name equal to the de translation of CreateProjectAction__Theory
    /// returns MemoTypeIdForTheory.
    /// </summary>
    internal static Guid? GetIdForInternalEquivalentType(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        foreach (var internalTypeSpecification in InternalTypeSpecifications)
        {
            if (internalTypeSpecification.TypeIsKnownAs(name))
            {
                return internalTypeSpecification.Id;
            }
        }
        return null;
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

    /// <summary>
    /// The cast holds because DefinitionOverride always returns the model's MemoType definition.
    /// </summary>
    public MemoTypeDefinition Definition => (MemoTypeDefinition)this.DefinitionOverride;

    /// <summary>
    /// Read from AtlasModelDefinition.Current on every access rather than stored.
    /// </summary>
    private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.MemoType;

    #endregion

    #region Property storage

    #region Factory

    protected override PropertyObject.Properties CreatePropertyStorage()
    {
        return new Properties();
    }
    #endregion
    /// <summary>
    /// Per-instance storage for the project link, created through CreatePropertyStorage.
    /// </summary>
    public new class Properties : Entity.Properties
    {
        /// <summary>
        /// The link is held twice, as a raw id and as an ObjectReference. Both fields are private
        /// to this class, so only the nested definitions below read or write them.
        /// </summary>
        private Guid ProjectId;
        private ObjectReference<Project> Project;

        #region Constructors

        public Properties()
        { }

        #endregion

        /// <summary>
        /// Static fields capture AtlasModelDefinition.Current's definitions when Properties is
        /// first initialized; a later change of Current does not reach them.
        /// </summary>
        internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.MemoType.ProjectIdProperty;
        internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.MemoType.ProjectRelation;

        #region Property definition classes

        public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<MemoType, Properties>
        {
            #region Constructors

            internal ProjectIdPropertyDefinition(MemoTypeDefinition @class) : base(@class, "ProjectId") { this.Class = @class; }
            #endregion

            #region Accessors

            public MemoTypeDefinition Class { get; }
            #endregion

            #region Property storage related methods
            /// <summary>
            /// The transaction is not used; the stored field is returned as it is.
            /// </summary>
            protected override Guid GetPropertyValue(MemoType propertyObject, Properties propertyStorage, Transaction transaction)
            {
                return propertyStorage.ProjectId;
            }


            protected override void SetPropertyValue(MemoType propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
            {
                propertyStorage.ProjectId = value;
            }

            #endregion
        }

        /// <summary>
        /// Pairs this many-to-one link with the project's MemoTypesRelation on the other side and
        /// with ProjectIdProperty as its id.
        /// </summary>
        public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<MemoType, Properties, Project>
        {
            #region Constructors

            internal ProjectRelationDefinition(MemoTypeDefinition @class)
                : base(@class, "Project", @class.Model.Project)
            {
                this.Class = @class;
                this.RelatedClass = @class.Model.Project;
            }
            #endregion

            #region Accessors

            public MemoTypeDefinition Class { get; }
            public ProjectDefinition RelatedClass { get; }

            public override IOneToManyRelationDefinition<Project, MemoType> RelatedRelation
            {
                get { return this.RelatedClass.MemoTypesRelation; }
            }

            public override ManyToOneIdPropertyDefinition<MemoType, Properties> RelatedObjectIdProperty
            {
                get { return this.Class.ProjectIdProperty; }
            }

            #endregion

            #region Property storage related methods

            protected override ObjectReference<Project> GetObjectReference(MemoType propertyObject, Properties propertyStorage, Transaction transaction)
            {
                return propertyStorage.Project;
            }


            protected override ObjectReference<Project> SetObjectReference(MemoType propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
            {
                // Swaps the reference atomically and returns the argument; the previous reference
                // is dropped.
                Interlocked.Exchange(ref propertyStorage.Project, objectReference);
                return objectReference;
            }

            #endregion

            #region Object reference related methods

            protected override Project GetRelatedObject(MemoType propertyObject, Guid id)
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
    /// Hidden from editor browsing; the private setter means only code inside MemoType writes the
    /// id directly.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Guid ProjectId
    {
        get { return GetProperty<MemoType, Guid>(Properties.ProjectIdProperty); }
        private set { SetProperty<MemoType, Guid>(Properties.ProjectIdProperty, value); }
    }

    /// <summary>
    /// NotMapped keeps the navigation property out of mappings that honor the attribute, leaving
    /// ProjectId as the mapped value.
    /// </summary>
    [NotMapped]
    public Project Project
    {
        get { return GetProperty<MemoType, Project>(Properties.ProjectProperty); }
        set { SetProperty<MemoType, Project>(Properties.ProjectProperty, value); }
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
