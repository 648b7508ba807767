/*
 * Describes report rows for single entities or for groups of entities, and defines the grouping
 * choices offered for each report kind. Each ItemDescription constructor first sets the color,
 * query and media flags from an entity, then picks an ItemType. For a group, that entity is the
 * group's grouping value when it is an Entity, and null otherwise. GroupingOptions holds
 * GroupingOption entries plus a selected index, and each option carries a ReportOptionsSet with
 * defaults for the element it groups by. ReportEntityGroup gathers entities under one grouping
 * value and can order quotations by source kind, source and number.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ElraVan
{
    /// <summary>
    /// Subclasses must set their own fields first, then call InitializeForEntity and
    /// InitializeItemType, because both the flags and the type switch read those fields; _ItemType
    /// keeps its default value when no case matches.
    /// </summary>
    public abstract class ItemDescription
    {
        public readonly string DisplayName;
        public string SubTitle;

        /// <summary>
        /// Implementations write _ItemType and are called from subclass constructors only after the
        /// wrapped entity or group has been stored.
        /// </summary>
        protected abstract void InitializeItemType();
        public abstract EntityType EntityType { get; }
        /// <summary>
        /// HasQuery, ShowColor and MediaContentType are set in the shown code only by
        /// InitializeForEntity.
        /// </summary>
        public bool HasQuery { get; protected set; }
        public virtual bool HasComments { get { return false; } }
        public virtual bool ShowColor { get; protected set; }
        public virtual ColorDefinition ColorDefinition { get { return null; } }
        protected ItemType _ItemType;
        public ItemType ItemType { get { return _ItemType; } }
        public MediaContentType MediaContentType { get; protected set; }

        protected ItemDescription(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// Initalizes the ItemDescription based of the specified entity.
        /// Assumes that the entity might by null.
        /// </summary>
        /// <param name="entity">the entity (may be null)</param>
        protected void InitializeForEntity(Entity entity)
        {
            // A null entity occurs for groups whose grouping value is not an Entity, such as a
            // user or a media type, so every flag falls back to off or Unspecified.
            if (entity == null)
            {
                ShowColor = false;
                HasQuery = false;
                MediaContentType = MediaContentType.Unspecified;
            }
            else
            {
                // Tags always show a color, even without a ColorDefinition; other entities show
                // one only if they have a definition.
                ShowColor = entity.ColorDefinition != null || entity.EntityType == EntityType.Tag;
                // The && short-circuits, so the cast to Tag only runs when the entity really is a
                // tag.
                HasQuery = (entity.EntityType == EntityType.Tag) && ((Tag)entity).HasQuery();
                // A document reaches its medium through its Source view, while a quotation takes
                // the medium of the source it belongs to.
                if (entity.EntityType == EntityType.Document)
                    MediaContentType = ((Model.CoreModel.Source)(Document)entity).Medium.MediaType;
                else if (entity.EntityType == EntityType.Quotation)
                    MediaContentType = ((Quotation)entity).Source.Medium.MediaType;
                else
                    MediaContentType = MediaContentType.Unspecified;
            }
        }
    }

    public class EntityItemDescription : ItemDescription
    {
        public readonly Entity Entity;
        /// <summary>
        /// EntityType reads the wrapped entity, so Entity must be assigned before
        /// InitializeItemType runs its switch.
        /// </summary>
        public override EntityType EntityType { get { return Entity.EntityType; } }

        protected override void InitializeItemType()
        {
            // Entity types without a case here keep the default _ItemType.
            switch (EntityType)
            {
                case EntityType.Document:
                    _ItemType = ItemType.Document;
                    break;
                case EntityType.Tag:
                    _ItemType = ItemType.Code;
                    break;
                case EntityType.Memo:
                    _ItemType = ItemType.Memo;
                    break;
                case EntityType.Group:
                    // For a group, the item type depends on the kind of entry it holds; a
                    // non-Group object or an unlisted entry type leaves _ItemType unchanged.
                    var group = Entity as Model.CoreModel.Groups.Group;
                    if (group != null)
                    {
                        switch (group.EntryType)
                        {
                            case EntityType.Document:
                                _ItemType = ItemType.DocumentGroup;
                                break;
                            case EntityType.Memo:
                                _ItemType = ItemType.MemoGroup;
                                break;
                            case EntityType.Tag:
                                _ItemType = ItemType.CodeGroup;
                                break;
                        }
                    }
                    break;
                case EntityType.Quotation:
                    _ItemType = ItemType.Quotation;
                    break;
            }
        }

        public override ColorDefinition ColorDefinition
        {
            get { return Entity.ColorDefinition; }
        }

        public override bool HasComments
        {
            get { return Entity.HasComments; }
        }

        public EntityItemDescription(string displayName, Entity entity)
            : base(displayName)
        {
            // The null check comes before anything reads the entity, since InitializeForEntity
            // would otherwise treat a null as a valid "no entity" case.
            Contract.RequiresNotNull(entity, "entity");
            Entity = entity;
            InitializeForEntity(entity);
            InitializeItemType();
        }
    }

	public class GroupItemDescription : ItemDescription
    {
        /// <summary>
        /// EntityType below reports the entity type stored on the group, not the type of its
        /// grouping value.
        /// </summary>
        readonly ReportEntityGroup Group;
        /// <summary>
        /// GroupingEntity is null whenever the grouping value is not an Entity, for example a user
        /// or a media type.
        /// </summary>
        public readonly Entity GroupingEntity;
        public override EntityType EntityType { get { return Group.EntityType; } }

        protected override void InitializeItemType()
        {
            switch (Group.GroupingType)
            {
                case GroupingType.Documents:
                    _ItemType = ItemType.Document;
                    break;
                case GroupingType.Codes:
                    _ItemType = ItemType.Code;
                    break;
                case GroupingType.Sources:
                    // Any source value that is not a Document is shown as a Memo.
                    _ItemType = Group.GroupingValue is Document ? ItemType.Document : ItemType.Memo;
                    break;
                case GroupingType.DocumentGroups:
                    _ItemType = ItemType.DocumentGroup;
                    break;
                case GroupingType.CodeGroups:
                    _ItemType = ItemType.CodeGroup;
                    break;
                case GroupingType.MemoGroups:
                    _ItemType = ItemType.MemoGroup;
                    break;
                case GroupingType.SourceGroups:
                    {
                        // The type is taken from the group's entry type when the grouping value is
                        // a Group; otherwise it is guessed from the source of the first quotation,
                        // and an empty list or a non-quotation first entry leaves _ItemType
                        // unchanged.
                        var group = Group.GroupingValue as Model.CoreModel.Groups.Group;
                        if (group != null)
                        {
                            _ItemType = group.EntryType == EntityType.Document ? ItemType.DocumentGroupSource : ItemType.MemoGroupSource;
                        }
                        else
                        {
                            var quotation = Group.Entities.FirstOrDefault() as Quotation;
                            if (quotation != null)
                            {
                                _ItemType = quotation.Source is Document ? ItemType.DocumentGroupSource : ItemType.MemoGroupSource;
                            }
                        }
                    }
                    break;
                case GroupingType.Smartness:
                    _ItemType = ItemType.Smartness;
                    break;
                case GroupingType.Type:
                    _ItemType = ItemType.MediaType;
                    break;
                case GroupingType.CreatingUser:
                case GroupingType.ModifyingUser:
                    _ItemType = ItemType.User;
                    break;
            }
        }

        /// <summary>
        /// A grouping value that is not an entity never reports comments.
        /// </summary>
        public override bool HasComments { get { return GroupingEntity != null && GroupingEntity.HasComments; } }
        /// <summary>
        /// The entity count is returned boxed as an object.
        /// </summary>
        public object AmountOfEnties { get { return Group.Entities.Count; } }

		public GroupItemDescription(string displayName, ReportEntityGroup group)
			: base(displayName)
        {
			// The group is stored before GroupingEntity is derived from it; both must be set
			// before the two initializers run.
			Contract.RequiresNotNull(group, "group");
			Group = group;
			GroupingEntity = Group.GroupingValue as Entity;
			InitializeForEntity(GroupingEntity);
			InitializeItemType();
		}
    }

    public class GroupingOptions
    {
        /// <summary>
        /// Array position defines the index used by IndexOfSelectedEntry, which nothing here checks
        /// against the array length.
        /// </summary>
        public readonly GroupingOption[] Entries;
        public int IndexOfSelectedEntry;

        public GroupingType ActiveGroupingType
        {
            // With no entries there is no active option, which is reported as
            // GroupingType.Nothing.
            get { return ActiveGroupingOption == null ? GroupingType.Nothing : ActiveGroupingOption.GroupingType; }
        }

        public int AmountOfOptions
        {
            get { return Entries == null ? 0 : Entries.Length; }
        }

        public GroupingOption ActiveGroupingOption
        {
            get
            {
                // Null or empty entries give null; otherwise the stored index is used directly, so
                // an index outside 0..Length-1 throws IndexOutOfRangeException.
                if (Entries == null || !Entries.Any())
                    return null;
                else
                    return Entries[IndexOfSelectedEntry];
            }
        }

        /// <summary>
        /// Each grouping type becomes a new option whose options set is built with defaults.
        /// </summary>
        GroupingOptions(GroupingType[] entries)
        {
            Entries = entries.Select(gt => new GroupingOption(gt)).ToArray();
        }

        GroupingOptions(GroupingOption[] optionElements, int indexOfSelectedEntry)
        {
            Entries = optionElements;
            IndexOfSelectedEntry = indexOfSelectedEntry;
        }


        /// <summary>
        /// Copies every option through its own CloneBasics into a new array and keeps the same
        /// selected index.
        /// </summary>
        internal GroupingOptions CloneBasics()
        {
            return new GroupingOptions(Entries.Select(go => go.CloneBasics()).ToArray(), IndexOfSelectedEntry);
        }

        /// <summary>
        /// Every list starts with Nothing at index 0, so index 0 means no grouping; for Quotations,
        /// index 3 selects Sources and index 4 selects SourceGroups.
        /// </summary>
        public static GroupingOptions Default(ReportOptionId optionsId)
        {
            switch (optionsId)
            {
                case ReportOptionId.Documents:
                    return new GroupingOptions(new[] { GroupingType.Nothing, GroupingType.Codes, GroupingType.CodeGroups, GroupingType.DocumentGroups, GroupingType.Type, GroupingType.CreatingUser, GroupingType.ModifyingUser });
                case ReportOptionId.Quotations:
                    return new GroupingOptions(new[] { GroupingType.Nothing, GroupingType.Codes, GroupingType.CodeGroups, GroupingType.Sources, GroupingType.SourceGroups, GroupingType.Type, GroupingType.CreatingUser, GroupingType.ModifyingUser });
                case ReportOptionId.Tags:
                    return new GroupingOptions(new[] { GroupingType.Nothing, GroupingType.CodeGroups, GroupingType.Smartness, GroupingType.Documents, GroupingType.DocumentGroups, GroupingType.CreatingUser, GroupingType.ModifyingUser });
                case ReportOptionId.Memos:
                    return new GroupingOptions(new[] { GroupingType.Nothing, GroupingType.MemoGroups, GroupingType.CreatingUser, GroupingType.ModifyingUser });
                default:
                    return new GroupingOptions(new[] { GroupingType.Nothing, GroupingType.CreatingUser, GroupingType.ModifyingUser });
            }
        }

        /// <summary>
        /// Index 0 is Nothing in every list built by Default.
        /// </summary>
        public void Reset()
        {
            IndexOfSelectedEntry = 0;
        }
    }

    public class GroupingOption
    {
        public readonly GroupingType GroupingType;
        /// <summary>
        /// Only the two constructors assign this set.
        /// </summary>
        public ReportOptionsSet OptionsForGroupingElement { get; private set; }

        /// <summary>
        /// This constructor builds fresh default options, while the next one uses the supplied set
        /// as given.
        /// </summary>
        internal GroupingOption(GroupingType type)
        {
            GroupingType = type;
            InitializeOptions();
        }
        internal GroupingOption(GroupingType type, ReportOptionsSet optionsForGroupingElement)
        {
            GroupingType = type;
            OptionsForGroupingElement = optionsForGroupingElement;
        }

        void InitializeOptions()
        {
            // Nothing, Sources, Smartness, Type and the two user groupings have no case, so they
            // keep Unspecified.
            ReportOptionId optionId = ReportOptionId.Unspecified;

            switch (GroupingType)
            {
                case GroupingType.Documents:
                    optionId = ReportOptionId.Documents;
                    break;
                case GroupingType.Codes:
                    optionId = ReportOptionId.Tags;
                    break;
                case GroupingType.CodeGroups:
                case GroupingType.DocumentGroups:
                case GroupingType.MemoGroups:
                case GroupingType.SourceGroups:
                    optionId = ReportOptionId.Groups;
                    break;
            }
            // The set starts with no elements and gets its contents only from
            // InitializeDefaultOptions, which runs before the set is published.
            var result = new ReportOptionsSet(null, optionId, ReportType.Unspecified, new ReportOptionsElement[0]);
            result.InitializeDefaultOptions();
            OptionsForGroupingElement = result;
        }

        internal GroupingOption CloneBasics()
        {
            // CloneBaseSettings is cast back to ReportOptionsSet, so it must return that type here
            // or the cast throws.
            return new GroupingOption(GroupingType, (ReportOptionsSet)OptionsForGroupingElement.CloneBaseSettings());
        }
    }

    #region other types

    public partial class ReportEntityGroup : IComparable<ReportEntityGroup>
    {
        public readonly GroupingType GroupingType;
        public readonly EntityType EntityType;
        /// <summary>
        /// The list reference is readonly, but callers fill its contents after construction.
        /// </summary>
        public readonly List<Entity> Entities = new List<Entity>();
        /// <summary>
        /// The grouping value may be an Entity, such as a tag, document or group, or another
        /// object, such as a user or media type.
        /// </summary>
        public readonly object GroupingValue;

        public ReportEntityGroup(GroupingType groupingType, EntityType entityType, object groupingValue)
        {
            GroupingType = groupingType;
            EntityType = entityType;
            GroupingValue = groupingValue;
        }

        /// <summary>
        /// Compares two quotations to one another
        /// </summary>
        /// <param name="a">One Quotation</param>
        /// <param name="b">the other Quotation</param>
        /// <remarks>
        /// Documents always before Memos (Global), then compare numbers of documents
        /// If Memos, compare Source-Name, then Number Added - so these is an order.
        /// -1 if a is null
        /// -1 if a is not a quotation
        ///  1 if b is null
        /// -1 if b is not a quotation
        /// </remarks>
        public static int CompareQuotationID(Entity a, Entity b)
        {
            if (a == null)
                return -1;
            Quotation qa = a as Quotation;
            if (qa == null)
                return -1;
            if (b == null)
                return 1;
            Quotation qb = b as Quotation;
            if (qb == null)
                return -1;

            // Documents rank 0 and memos 1, so a quotation on a document sorts before one on a
            // memo: 0.CompareTo(1) gives -1.
            int ra = GetSourceRank(qa.Source);
            int rb = GetSourceRank(qb.Source);
            int r = ra.CompareTo(rb);
            if (r != 0)
                return r;
            Document da = qa.Source as Document;
            Document db = qb.Source as Document;
            // With equal ranks, documents compare by document number and memos by name, ignoring
            // case; other sources go straight to the quotation number.
            if (da != null && db != null)
            {
                r = da.Number.CompareTo(db.Number);
                if (r != 0)
                    return r;
            }
            else
            {
                Memo ma = qa.Source as Memo;
                Memo mb = qb.Source as Memo;
                if (ma != null && mb != null)
                {
                    r = String.Compare(ma.Name, mb.Name, StringComparison.OrdinalIgnoreCase);
                    if (r != 0)
                        return r;
                }
            }

            // Final tie-breaker is the quotation's own number; two quotations in the same document
            // numbered 2 and 5 give 2.CompareTo(5) = -1.
            return qa.Number.CompareTo(qb.Number);
        }


        /// <summary>
        /// Any source object is accepted; anything that is neither a Document nor a Memo ranks last
        /// with 2.
        /// </summary>
        static int GetSourceRank(object source)
        {
            if (source is Document) return 0;
            if (source is Memo) return 1;
            return 2;
        }
    }
    #endregion
}
