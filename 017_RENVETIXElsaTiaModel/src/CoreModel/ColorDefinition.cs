/*
 * Defines the color entity of the model: a foreground and background RGB pair stored as two int
 * properties, owned by a project through a many-to-one relation. The constructors and Recreate
 * build new instances and, where no background is passed in or the one passed to Recreate is null
 * or invalid, derive a pale background from the foreground. Every property read and write goes
 * through GetProperty/SetProperty with the static definitions in the nested Properties class,
 * which take their instances from AtlasModelDefinition.Current and touch the private storage
 * fields. The integrity checks and the visitor hook treat the project as the color's required
 * owner.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    using System;
    using System.Threading;
    using RENVETIX.ElsaTia.CoreFramework.Definitions;
    using RENVETIX.ElsaTia.CoreFramework.Model;
    using RENVETIX.ElsaTia.CoreFramework.Transactions;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.Definitions;
    using RENVETIX.ElsaTia.Model.IntegrityCheck;
    using RENVETIX.ElsaTia.Model.Visiting;
    using RENVETIX.ElsaTia.Core.Common;

    /// <summary>
    /// The <see cref="EntityType.Color"/> represents a color / color definition
    /// </summary>
    [InternalDoNotObfuscate]
    public class ColorDefinition :
        Entity
    {
        /// <summary>
        /// Creates an unnamed color with no author by chaining to the four-argument constructor,
        /// which derives the background from the foreground.
        /// </summary>
        internal ColorDefinition(
            RENVETIX.ElsaTia.Common.RgbColorValue foreground,
            User owner) : this(null, foreground, null, owner)
        {
        }

        /// <summary>
        /// The constructor for instantiation by event sourcing execution
        /// </summary>
        private ColorDefinition() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {
        }

        /// <summary>
        /// Shared by the five-argument constructor below, which then sets both colors; each
        /// instance made through it gets a fresh Guid.
        /// </summary>
        private ColorDefinition(
            string name,
            User author,
            User owner) : base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
        {
        }

        /// <summary>
        /// The background is computed in the initializer by a static method, because a constructor
        /// initializer cannot use instance members.
        /// </summary>
        public ColorDefinition(
            string name,
            RENVETIX.ElsaTia.Common.RgbColorValue foregroundColor,
            User author,
            User owner) : this(name, foregroundColor, AutoGenerateBackgroundColor(foregroundColor), author, owner)
        {
        }

        public ColorDefinition(
            string name,
            RENVETIX.ElsaTia.Common.RgbColorValue foreground,
            RENVETIX.ElsaTia.Common.RgbColorValue background,
            User author,
            User owner)
            : this(name, author, owner)
        {
            // Each assignment packs the color with ToInt32 into ForegroundRgb or BackgroundRgb;
            // the background is stored as given, with no check or generation here.
            this.ForgroundColorValue = foreground;
            this.BackgroundColorValue = background;
        }

        /// <summary>
        /// Same as the constructor above but keeps the caller's uuid instead of generating one;
        /// Recreate uses it to restore a known id.
        /// </summary>
        public ColorDefinition(
            string name,
            RENVETIX.ElsaTia.Common.RgbColorValue foreground,
            RENVETIX.ElsaTia.Common.RgbColorValue background,
            User author,
            User owner,
            Guid uuid)
            : base(InstantiationReason.Creation, uuid, name, author, owner)
        {
            this.ForgroundColorValue = foreground;
            this.BackgroundColorValue = background;
        }

        /// <summary>
        /// Moves each channel three quarters of the way toward full intensity, giving a pale tint
        /// of the foreground: value = c / 255 * 0.25 + 0.75. Example: a channel of 0 gives 0.75,
        /// stored as 191; 128 gives about 0.8755, stored as 223; 255 gives 1.0, stored as 255. The
        /// byte cast truncates, so results are never rounded up.
        /// </summary>
        private static RENVETIX.ElsaTia.Common.RgbColorValue AutoGenerateBackgroundColor(
            RENVETIX.ElsaTia.Common.RgbColorValue foregroundColor)
        {
            var red = (foregroundColor.Red / 255f * 0.25f + 0.75f).Clamp(0f, 1f);
            var green = (foregroundColor.Green / 255f * 0.25f + 0.75f).Clamp(0f, 1f);
            var blue = (foregroundColor.Blue / 255f * 0.25f + 0.75f).Clamp(0f, 1f);
            return RENVETIX.ElsaTia.Common.RgbColorValue.FromRgb((byte)(red * 255f), (byte)(green * 255f), (byte)(blue * 255f));
        }

        /// <summary>
        /// Rebuilds a color with no author: a null or invalid background is replaced by the
        /// generated one, and a null id by a new Guid. Because it goes through the uuid
        /// constructor, the instance is made with reason Creation, not Materialization.
        /// </summary>
        internal static ColorDefinition Recreate(
            string name,
            RENVETIX.ElsaTia.Common.RgbColorValue foregroundColor,
            RENVETIX.ElsaTia.Common.RgbColorValue? backgroundColor,
            User owner,
            Guid? id)
            => new(
                name,
                foregroundColor,
                (backgroundColor == null || backgroundColor.Value.IsInvalid()) ?
                    AutoGenerateBackgroundColor(foregroundColor) : backgroundColor.Value,
                null,
                owner,
                id ?? Guid.NewGuid());

        public override EntityType EntityType
        {
            get { return EntityType.Color; }
        }

        public override bool IsDeleted
        {
            get
            {
                // A color counts as deleted exactly when ProjectId equals Guid.Empty, so removing
                // it from its project is what marks it deleted.
                return this.ProjectId == Guid.Empty;
            }
        }

        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            // Data check: the stored ProjectId must name an existing Project item.
            context.CheckItemExists<Project>(this, this.ProjectId, nameof(this.ProjectId));
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            // Model check: the resolved Project reference must not be null.
            context.CheckNotNull(this, this.Project, nameof(this.Project));
        }

        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
            // Hands the Project reference to the context's deleted-reference check, together with
            // the reachability flag received from the caller.
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, nameof(this.Project));
        }

        /// <summary>
        /// Casts the metadata from DefinitionOverride, whose getter reads
        /// AtlasModelDefinition.Current on every call.
        /// </summary>
        public ColorDefinitionDefinition Definition => (ColorDefinitionDefinition)this.DefinitionOverride;
        private protected override ClassDefinition DefinitionOverride
        {
            get { return AtlasModelDefinition.Current.ColorDefinition; }
        }

        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            // Each instance gets its own storage object holding the fields declared in Properties
            // below.
            return new Properties();
        }

        /// <summary>
        /// Packed background color as an int; BackgroundColorValue converts to and from it.
        /// </summary>
        public int BackgroundRgb
        {
            get { return this.GetProperty(Properties.BackgroundRgbProperty); }
            set { this.SetProperty(Properties.BackgroundRgbProperty, value); }
        }

        public int ForegroundRgb
        {
            get { return this.GetProperty(Properties.ForegroundRgbProperty); }
            set { this.SetProperty(Properties.ForegroundRgbProperty, value); }
        }

        /// <summary>
        /// Id of the owning project; the setter is private, so code outside this class can only
        /// assign Project.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid ProjectId
        {
            get { return this.GetProperty(Properties.ProjectIdProperty); }
            private set { this.SetProperty(Properties.ProjectIdProperty, value); }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Project Project
        {
            get { return this.GetProperty(Properties.ProjectProperty); }
            set { this.SetProperty(Properties.ProjectProperty, value); }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public RENVETIX.ElsaTia.Common.RgbColorValue ForgroundColorValue
        {
            // Unpacks the stored int with FromRgb; the setter packs with ToInt32, so a value
            // survives a round trip only if the two conversions are inverse.
            get => RENVETIX.ElsaTia.Common.RgbColorValue.FromRgb(this.ForegroundRgb);
            set => this.ForegroundRgb = value.ToInt32();
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public RENVETIX.ElsaTia.Common.RgbColorValue BackgroundColorValue
        {
            get => RENVETIX.ElsaTia.Common.RgbColorValue.FromRgb(this.BackgroundRgb);
            set => this.BackgroundRgb = value.ToInt32();
        }

        /// <summary>
        /// Per-instance storage: the private fields hold the values, the nested definitions are the
        /// code shown that reads and writes them, and the static fields at the end expose the
        /// shared definition instances.
        /// </summary>
        public new class Properties :
            Entity.Properties
        {
            private int BackgroundRgb;
            private int ForegroundRgb;
            private Guid ProjectId;
            private ObjectReference<Project> Project;

            public Properties()
            {
            }

            /// <summary>
            /// Maps BackgroundRgb straight to its storage field; neither accessor uses the object
            /// or the transaction argument.
            /// </summary>
            public sealed class BackgroundRgbPropertyDefinition :
                PropertyDefinition<ColorDefinition, Properties, int>
            {
                public ColorDefinitionDefinition Class { get; }
                internal BackgroundRgbPropertyDefinition(ColorDefinitionDefinition @class)
                    : base(@class, nameof(BackgroundRgb))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(
                    ColorDefinition propertyObject,
                    Properties propertyStorage,
                    Transaction transaction)
                {
                    return propertyStorage.BackgroundRgb;
                }

                protected override void SetPropertyValue(
                    ColorDefinition propertyObject,
                    Properties propertyStorage,
                    Transaction transaction,
                    int value)
                {
                    propertyStorage.BackgroundRgb = value;
                }
            }

            public sealed class ForegroundRgbPropertyDefinition :
                PropertyDefinition<ColorDefinition, Properties, int>
            {
                public ColorDefinitionDefinition Class { get; }
                internal ForegroundRgbPropertyDefinition(ColorDefinitionDefinition @class)
                    : base(@class, nameof(ForegroundRgb))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(
                    ColorDefinition propertyObject,
                    Properties propertyStorage,
                    Transaction transaction)
                {
                    return propertyStorage.ForegroundRgb;
                }

                protected override void SetPropertyValue(
                    ColorDefinition propertyObject,
                    Properties propertyStorage,
                    Transaction transaction,
                    int value)
                {
                    propertyStorage.ForegroundRgb = value;
                }
            }

            /// <summary>
            /// Id side of the project relation; ProjectRelationDefinition names it as its
            /// RelatedObjectIdProperty.
            /// </summary>
            public sealed class ProjectIdPropertyDefinition :
                ManyToOneIdPropertyDefinition<ColorDefinition, Properties>
            {
                public ColorDefinitionDefinition Class { get; }
                internal ProjectIdPropertyDefinition(ColorDefinitionDefinition @class)
                    : base(@class, nameof(ProjectId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(ColorDefinition propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.ProjectId;
                }

                protected override void SetPropertyValue(ColorDefinition propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.ProjectId = value;
                }
            }

            public sealed class ProjectRelationDefinition :
                ManyToOneRelationDefinition<ColorDefinition, Properties, Project>
            {
                public ColorDefinitionDefinition Class { get; }
                public ProjectDefinition RelatedClass { get; }

                /// <summary>
                /// Pairs this relation with Project's ColorDefinitionsRelation, its one-to-many
                /// counterpart on the project side.
                /// </summary>
                public override IOneToManyRelationDefinition<Project, ColorDefinition> RelatedRelation
                {
                    get { return this.RelatedClass.ColorDefinitionsRelation; }
                }
                public override ManyToOneIdPropertyDefinition<ColorDefinition, Properties> RelatedObjectIdProperty
                {
                    get { return this.Class.ProjectIdProperty; }
                }

                internal ProjectRelationDefinition(ColorDefinitionDefinition @class)
                : base(@class, nameof(Project), @class.Model.Project)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.Project;
                }

                protected override ObjectReference<Project> GetObjectReference(ColorDefinition propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Project;
                }

                protected override ObjectReference<Project> SetObjectReference(ColorDefinition propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
                {
                    // Swaps the stored reference atomically; the reference passed in is returned,
                    // not the previous one.
                    Interlocked.Exchange(ref propertyStorage.Project, objectReference);
                    return objectReference;
                }

                protected override Project GetRelatedObject(ColorDefinition propertyObject, Guid id)
                {
                    // Resolves a project id through the Project cache of this color's own library
                    // repository.
                    return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
                }
            }

            /// <summary>
            /// Initialized from AtlasModelDefinition.Current when Properties is first initialized,
            /// so a current model definition must exist before any color property is used.
            /// </summary>
            internal static readonly BackgroundRgbPropertyDefinition BackgroundRgbProperty = AtlasModelDefinition.Current.ColorDefinition.BackgroundRgbProperty;
            internal static readonly ForegroundRgbPropertyDefinition ForegroundRgbProperty = AtlasModelDefinition.Current.ColorDefinition.ForegroundRgbProperty;
            internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.ColorDefinition.ProjectIdProperty;
            internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.ColorDefinition.ProjectRelation;
        }

        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            // Reports the owning project as a secondary relation of this color, after the base
            // class's secondary visits.
            visitor.VisitSecondary(this.Project, this);
        }
    }
}
