/*
 * Wires TagGroup's stored state into the model's property system, using definition objects taken
 * from AtlasModelDefinition.Current.TagGroup. ProjectId and the Project reference live in the
 * nested Properties storage, and all reads and writes pass through those definitions rather than
 * touching fields directly. ExplicitEntries is a many-to-many set of Tag objects, linked through
 * TagGroupTag junction objects. The visitor overrides walk the junctions as primary children and
 * the project as a secondary reference.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups;

/// <summary>
/// TagGroup
/// </summary>
public partial class TagGroup
{
    /// <summary>
    /// Gets the class definition of the TagGroup
    /// </summary>
    public TagGroupDefinition Definition => (TagGroupDefinition)DefinitionOverride;

    /// <summary/>
    private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.TagGroup;

    /// <summary/>
    protected override PropertyObject.Properties CreatePropertyStorage()
    {
        // The property system keeps this instance as the storage object, and every definition
        // below reads and writes the ProjectId and Project fields on it.
        return new Properties();
    }

    /// <summary>
    /// Gets the id of the project owning this TagGroup
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Guid ProjectId
    {
        // The value is read through ProjectIdProperty, whose GetPropertyValue returns the storage
        // field; an empty Guid here makes IsDeleted report true.
        get => GetProperty<TagGroup, Guid>(Properties.ProjectIdProperty);
        // The setter is private, so code outside TagGroup cannot assign the raw id.
        private set => SetProperty<TagGroup, Guid>(Properties.ProjectIdProperty, value);
    }

    /// <summary>
    /// Gets or sets the project owning this TagGroup
    /// </summary>
    [NotMapped]
    public override Project Project
    {
        // Goes through ProjectRelation, which ties this reference to ProjectIdProperty via
        // RelatedObjectIdProperty and resolves projects by id from the repository cache.
        get => GetProperty<TagGroup, Project>(Properties.ProjectProperty);
        set => SetProperty<TagGroup, Project>(Properties.ProjectProperty, value);
    }

    /// <summary>
    /// Gets the tags explicitly assigned to this TagGroup
    /// </summary>
    [NotMapped]
    public ProjectLibraryObjectManyToManySet<Tag, TagGroupTag, TagGroup> ExplicitEntries { get; private set; }

    /// <summary/>
    protected override void InitializeCollectionProperties()
    {
        // Base collections are initialized first; the Definition lookup on the next line then
        // resolves through the current model definition.
        base.InitializeCollectionProperties();
        // Relation code calls GetRelatedObjects, which returns this set, so the set must exist
        // before any relation work runs on the object.
        ExplicitEntries = new ProjectLibraryObjectManyToManySet<Tag, TagGroupTag, TagGroup>(this, Definition.ExplicitEntriesRelation);
    }

    /// <summary/>
    internal override void AcceptPrimary(ProjectVisitorHelper visitor)
    {
        base.AcceptPrimary(visitor);
        // GetReferences(null) yields the TagGroupTag junction objects themselves, not the Tags, so
        // the visitor sees each link row.
        foreach (TagGroupTag junction in ((INavigableCollection)ExplicitEntries).GetReferences(null))
        {
            // Each junction is visited as a primary child, with this group passed as its parent.
            visitor.VisitPrimary(junction, this);
        }
    }

    /// <summary/>
    internal override void AcceptSecondary(ProjectVisitorHelper visitor)
    {
        base.AcceptSecondary(visitor);
        // The owning project is visited only as a secondary reference, so the visitor does not
        // treat it as a child of this group.
        visitor.VisitSecondary(Project, this);
    }

    /// <summary>
    /// TagGroup
    /// </summary>
    public class Properties : Group.Properties
    {
        /// <summary>
        /// Definition for the ProjectIdProperty on the TagGroup
        /// </summary>
        public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<TagGroup, TagGroup.Properties>
        {
            /// <summary>
            /// Gets the class definition of the TagGroup
            /// </summary>
            public TagGroupDefinition Class { get; }

            /// <summary>
            /// Only model-definition code can construct this; the name "ProjectId" passed to the
            /// base identifies the property.
            /// </summary>
            internal ProjectIdPropertyDefinition(TagGroupDefinition @class)
                : base(@class, "ProjectId")
            {
                Class = @class;
            }

            /// <summary/>
            protected override Guid GetPropertyValue(TagGroup propertyObject, TagGroup.Properties propertyStorage, Transaction transaction)
            {
                // Returns the field directly; the transaction argument is not used.
                return propertyStorage.ProjectId;
            }

            /// <summary/>
            protected override void SetPropertyValue(TagGroup propertyObject, TagGroup.Properties propertyStorage, Transaction transaction, Guid value)
            {
                propertyStorage.ProjectId = value;
            }
        }

        /// <summary>
        /// Definition for the ExplicitEntriesRelation on the TagGroup
        /// </summary>
        public sealed class ExplicitEntriesRelationDefinition : ManyToManyRelationDefinition<TagGroup, TagGroupTag, Tag>
        {
            ///<summary>
            ///Gets the class definition for the TagGroup
            ///</summary>
            public TagGroupDefinition Class { get; }
            ///<summary>
            ///Gets the relationship class definition for TagGroupTag on which TagGroups to Tags are represented as
            ///</summary>
            public TagGroupTagDefinition JunctionClass { get; }
            ///<summary>
            ///Gets the class definition for Tags
            ///</summary>
            public TagDefinition RelatedClass { get; }

            /// <summary/>
            public override IManyToOneRelationDefinition<TagGroupTag, TagGroup> JunctionToLocalRelation => JunctionClass.TagGroupRelation;
            /// <summary/>
            public override IManyToOneRelationDefinition<TagGroupTag, Tag> JunctionToRelatedRelation => JunctionClass.TagRelation;
            /// <summary/>
            public override IManyToManyRelationDefinition<Tag, TagGroupTag, TagGroup> RelatedRelation => RelatedClass.TagGroupsRelation;

            /// <summary>
            /// The base receives the TagGroupTag junction definition and the Tag definition from
            /// the same model as the class.
            /// </summary>
            internal ExplicitEntriesRelationDefinition(TagGroupDefinition @class)
                : base(@class, "ExplicitEntries", @class.Model.TagGroupTag, @class.Model.Tag)
            {
                Class = @class;
                JunctionClass = @class.Model.TagGroupTag;
                RelatedClass = @class.Model.Tag;
            }

            /// <summary/>
            public override ModelManyToManySet<Tag, TagGroupTag, TagGroup> GetRelatedObjects(TagGroup @object)
            {
                // A null group is rejected here before ExplicitEntries is dereferenced.
                Contract.RequiresNotNull(@object, nameof(@object));

                return @object.ExplicitEntries;
            }

            /// <summary/>
            public override TagGroupTag CreateJunction(TagGroup @object, Tag relatedObject)
            {
                // The junction is built from both ends of the link, the group and the tag.
                var junction = new TagGroupTag(@object, relatedObject);
                // JunctionCreated runs before the junction is handed back to the caller.
                junction.JunctionCreated();
                return junction;
            }
        }

        /// <summary>
        /// Definition for the ProjectRelation on the TagGroup
        /// </summary>
        public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<TagGroup, TagGroup.Properties, Project>
        {
            /// <summary>
            /// Gets the definition of the class TagGroup
            /// </summary>
            public TagGroupDefinition Class { get; }
            /// <summary>
            /// Gets the class definition for Projects
            /// </summary>
            public ProjectDefinition RelatedClass { get; }

            /// <summary/>
            public override IOneToManyRelationDefinition<Project, TagGroup> RelatedRelation => RelatedClass.TagGroupsRelation;
            /// <summary/>
            public override ManyToOneIdPropertyDefinition<TagGroup, TagGroup.Properties> RelatedObjectIdProperty => Class.ProjectIdProperty;

            internal ProjectRelationDefinition(TagGroupDefinition @class)
                : base(@class, "Project", @class.Model.Project)
            {
                Class = @class;
                RelatedClass = @class.Model.Project;
            }

            /// <summary/>
            protected override ObjectReference<Project> GetObjectReference(TagGroup propertyObject, TagGroup.Properties propertyStorage, Transaction transaction)
            {
                return propertyStorage.Project;
            }

            /// <summary/>
            protected override ObjectReference<Project> SetObjectReference(TagGroup propertyObject, TagGroup.Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
            {
                // Interlocked.Exchange swaps in the new reference with a full memory fence, so
                // other threads see either the old or the new value.
                Interlocked.Exchange(ref propertyStorage.Project, objectReference);
                // The same reference that was stored is returned.
                return objectReference;
            }

            /// <summary/>
            protected override Project GetRelatedObject(TagGroup propertyObject, Guid id)
            {
                // Looks up the project by id in the Project cache of the library's repository.
                return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
            }
        }

        /// <summary/>
        internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.TagGroup.ProjectIdProperty;
        /// <summary/>
        internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.TagGroup.ProjectRelation;
        /// <summary/>
        private Guid ProjectId;
        /// <summary>
        /// This field is not readonly because SetObjectReference replaces it through
        /// Interlocked.Exchange, which needs a ref to it.
        /// </summary>
        private ObjectReference<Project> Project;
    }
}
