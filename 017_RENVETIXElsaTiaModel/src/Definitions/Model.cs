/*
 * Describes the Project and Quotation entity types to the model as definition objects, each
 * registered under the model's root entity definition. Each constructor builds the type's scalar
 * property definitions, adds them to OwnProperties, and then calls FinalizeRelationInitialization.
 * Relation definitions are built separately, in the InitializeRelations override: the base type's
 * relations are set up first, and then this type's own relations are created and added to the
 * supplied dictionary. Every property and relation definition gets a back-reference to its owning
 * definition, so the two sides stay linked.
 */
using System;
using System.Collections.Generic;
using static RENVETIX.ElsaTia.Model.CoreModel.Project.Properties;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Quotation.Properties;
using RENVETIX.ElsaTia.Model;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    /// <summary>
    /// Definition of the Project entity: eleven scalar property definitions created at construction
    /// and twenty-three relation definitions created later in InitializeRelations.
    /// </summary>
    public class ProjectDefinition : EntityDefinition
    {
        /// <summary>
        /// Hides the base Model with the model's concrete type so callers need no cast; the cast
        /// holds as long as base.Model returns the AtlasModelDefinition handed to the constructor.
        /// </summary>
        public new AtlasModelDefinition Model
        {
            get { return (AtlasModelDefinition) base.Model; }
        }

        /// <summary>
        /// Set in the constructor to model.Entity, the same definition passed to the base
        /// constructor as the parent, so Project sits directly under the root entity definition.
        /// </summary>
        public EntityDefinition BaseClass { get; }
        /// <summary>
        /// The property definitions are get-only because the constructor assigns each of them
        /// exactly once, in the same statement that registers it in OwnProperties.
        /// </summary>
        public DefaultMemoTypeIdPropertyDefinition DefaultMemoTypeIdProperty { get; }
        public DocumentFolderIdPropertyDefinition DocumentFolderIdProperty { get; }
        public DocumentHighwaterMarkPropertyDefinition DocumentHighwaterMarkProperty { get; }
        public LastSanityCheckPropertyDefinition LastSanityCheckProperty { get; }
        public MemoFolderIdPropertyDefinition MemoFolderIdProperty { get; }
        public NetworkFolderIdPropertyDefinition NetworkFolderIdProperty { get; }
        public PreviousSaveIdPropertyDefinition PreviousSaveIdProperty { get; }
        public ProjectFlagsPropertyDefinition ProjectFlagsProperty { get; }
        public SaveIdPropertyDefinition SaveIdProperty { get; }
        public TagEntityRelationTypeIdPropertyDefinition TagEntityRelationTypeIdProperty { get; }
        public TagFolderIdPropertyDefinition TagFolderIdProperty { get; }
         
        /// <summary>
        /// These need a private setter, not get-only, because they are assigned in
        /// InitializeRelations rather than in the constructor; until that runs they hold null.
        /// </summary>
        public AdHocNetworkViewsRelationDefinition AdHocNetworkViewsRelation { get; private set; }
        public ColorDefinitionsRelationDefinition ColorDefinitionsRelation { get; private set; }
        public DefaultMemoTypeRelationDefinition DefaultMemoTypeRelation { get; private set; }
        public DocumentFolderRelationDefinition DocumentFolderRelation { get; private set; }
        public DocumentGroupsRelationDefinition DocumentGroupsRelation { get; private set; }
        public DocumentsRelationDefinition DocumentsRelation { get; private set; }
        public LinksRelationDefinition LinksRelation { get; private set; }
        public LocationTablesRelationDefinition LocationTables { get; private set; }
        public MemoFolderRelationDefinition MemoFolderRelation { get; private set; }
        public MemoGroupsRelationDefinition MemoGroupsRelation { get; private set; }
        public MemoTypesRelationDefinition MemoTypesRelation { get; private set; }
        public MemosRelationDefinition MemosRelation { get; private set; }
        public NetworkFolderRelationDefinition NetworkFolderRelation { get; private set; }
        public NetworkViewGroupsRelationDefinition NetworkViewGroupsRelation { get; private set; }
        public NetworkViewsRelationDefinition NetworkViewsRelation { get; private set; }
        public RelationTypeGroupsRelationDefinition RelationTypeGroupsRelation { get; private set; }
        public RelationTypesRelationDefinition RelationTypesRelation { get; private set; }
        public TagEntityRelationTypeRelationDefinition TagEntityRelationTypeRelation { get; private set; }
        public TagFolderRelationDefinition TagFolderRelation { get; private set; }
        public TagGroupsRelationDefinition TagGroupsRelation { get; private set; }
        public TagsRelationDefinition TagsRelation { get; private set; }
        public UsersRelationDefinition UsersRelation { get; private set; }
        public WordListsRelationDefinition WordListsRelation { get; private set; }

        void InitializeBaseRelations(Action baseRelationsInitializer)
        {
            baseRelationsInitializer();
            var baseClass = (ProjectDefinition) BaseClass;
            AdHocNetworkViewsRelation = baseClass.AdHocNetworkViewsRelation;
            ColorDefinitionsRelation = baseClass.ColorDefinitionsRelation;
            DefaultMemoTypeRelation = baseClass.DefaultMemoTypeRelation;
            DocumentFolderRelation = baseClass.DocumentFolderRelation;
            DocumentGroupsRelation = baseClass.DocumentGroupsRelation;
            DocumentsRelation = baseClass.DocumentsRelation;
            LinksRelation = baseClass.LinksRelation;
            LocationTables = baseClass.LocationTables;
            MemoFolderRelation = baseClass.MemoFolderRelation;
            MemoGroupsRelation = baseClass.MemoGroupsRelation;
            MemoTypesRelation = baseClass.MemoTypesRelation;
            MemosRelation = baseClass.MemosRelation;
            NetworkFolderRelation = baseClass.NetworkFolderRelation;
            NetworkViewGroupsRelation = baseClass.NetworkViewGroupsRelation;
            NetworkViewsRelation = baseClass.NetworkViewsRelation;
            RelationTypeGroupsRelation = baseClass.RelationTypeGroupsRelation;
            RelationTypesRelation = baseClass.RelationTypesRelation;
            TagEntityRelationTypeRelation = baseClass.TagEntityRelationTypeRelation;
            TagFolderRelation = baseClass.TagFolderRelation;
            TagGroupsRelation = baseClass.TagGroupsRelation;
            TagsRelation = baseClass.TagsRelation;
            UsersRelation = baseClass.UsersRelation;
            WordListsRelation = baseClass.WordListsRelation;
        } 

        /// <summary>
        /// Receives the dictionary that collects the relations and a delegate for the base type's
        /// relation setup, and fills each relation property as it registers it.
        /// </summary>
        protected override void InitializeRelations(
            Dictionary<string, IRelationDefinition> relations, Action baseRelationsInitializer)
        {
            // Runs the base type's relation setup before this type's own relations are added, so
            // inherited relations enter the dictionary first.
            baseRelationsInitializer();
            // Each statement builds a relation with this definition as its owner, stores it in the
            // matching property and adds it to the dictionary in one expression, so the property
            // and the dictionary entry always refer to the same object.
            relations.Add(AdHocNetworkViewsRelation = new AdHocNetworkViewsRelationDefinition(this));
            relations.Add(ColorDefinitionsRelation = new ColorDefinitionsRelationDefinition(this));
            relations.Add(DefaultMemoTypeRelation = new DefaultMemoTypeRelationDefinition(this));
            relations.Add(DocumentFolderRelation = new DocumentFolderRelationDefinition(this));
            relations.Add(DocumentGroupsRelation = new DocumentGroupsRelationDefinition(this));
            relations.Add(DocumentsRelation = new DocumentsRelationDefinition(this));
            relations.Add(LinksRelation = new LinksRelationDefinition(this));
            relations.Add(LocationTables = new LocationTablesRelationDefinition(this));
            relations.Add(MemoFolderRelation = new MemoFolderRelationDefinition(this));
            relations.Add(MemoGroupsRelation = new MemoGroupsRelationDefinition(this));
            relations.Add(MemoTypesRelation = new MemoTypesRelationDefinition(this));
            relations.Add(MemosRelation = new MemosRelationDefinition(this));
            relations.Add(NetworkFolderRelation = new NetworkFolderRelationDefinition(this));
            relations.Add(NetworkViewGroupsRelation = new NetworkViewGroupsRelationDefinition(this));
            relations.Add(NetworkViewsRelation = new NetworkViewsRelationDefinition(this));
            relations.Add(RelationTypeGroupsRelation = new RelationTypeGroupsRelationDefinition(this));
            relations.Add(RelationTypesRelation = new RelationTypesRelationDefinition(this));
            relations.Add(TagEntityRelationTypeRelation = new TagEntityRelationTypeRelationDefinition(this));
            relations.Add(TagFolderRelation = new TagFolderRelationDefinition(this));
            relations.Add(TagGroupsRelation = new TagGroupsRelationDefinition(this));
            relations.Add(TagsRelation = new TagsRelationDefinition(this));
            relations.Add(UsersRelation = new UsersRelationDefinition(this));
            relations.Add(WordListsRelation = new WordListsRelationDefinition(this));
        }

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Project"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public ProjectDefinition(AtlasModelDefinition model)
            : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Project))
        {
            // Kept as its own property so this class can expose the parent definition under its
            // EntityDefinition type.
            BaseClass = model.Entity;
            // The target-typed new(this) builds the declared property definition type with a
            // back-reference to this definition; each is stored and registered in one step so no
            // property is left out of OwnProperties.
            OwnProperties.Add(DefaultMemoTypeIdProperty = new(this));
            OwnProperties.Add(DocumentFolderIdProperty = new(this));
            OwnProperties.Add(DocumentHighwaterMarkProperty = new(this));
            OwnProperties.Add(LastSanityCheckProperty = new(this));
            OwnProperties.Add(MemoFolderIdProperty = new(this));
            OwnProperties.Add(NetworkFolderIdProperty = new(this));
            OwnProperties.Add(PreviousSaveIdProperty = new(this));
            OwnProperties.Add(ProjectFlagsProperty = new(this));
            OwnProperties.Add(SaveIdProperty = new(this));
            OwnProperties.Add(TagEntityRelationTypeIdProperty = new(this));
            OwnProperties.Add(TagFolderIdProperty = new(this));
            // Comes after all eleven own properties are registered; the relation properties above
            // are still null at this point and are only filled when InitializeRelations runs.
            FinalizeRelationInitialization(OwnRelations);
        }
    }

    /// <summary>
    /// Definition of the Quotation entity, built the same way as ProjectDefinition: five scalar
    /// properties at construction and two relations in InitializeRelations.
    /// </summary>
    public class QuotationDefinition : EntityDefinition
    {
        /// <summary>
        /// Narrows Model to AtlasModelDefinition in the same way as ProjectDefinition.Model.
        /// </summary>
        public new AtlasModelDefinition Model
        {
            get { return (AtlasModelDefinition) base.Model; }
        }

        /// <summary>
        /// Holds model.Entity, the same parent passed to the base constructor.
        /// </summary>
        public EntityDefinition BaseClass { get; }
        /// <summary>
        /// Get-only because each is assigned once in the constructor while being added to
        /// OwnProperties.
        /// </summary>
        public IsAbbreviatedPropertyDefinition IsAbbreviatedProperty { get; }
        public LayerIdPropertyDefinition LayerIdProperty { get; }
        public LocationIdPropertyDefinition LocationIdProperty { get; }
        public NumberPropertyDefinition NumberProperty { get; }
        public PlainTextPropertyDefinition PlainTextProperty { get; }

        /// <summary>
        /// Private setters because InitializeRelations assigns these after construction; they are
        /// null before that call.
        /// </summary>
        public LayerRelationDefinition LayerRelation { get; private set; }
        public LocationRelationDefinition LocationRelation { get; private set; }

        void InitializeBaseRelations(Action baseRelationsInitializer)
        {
            baseRelationsInitializer();
            var baseClass = (QuotationDefinition) BaseClass;
            LayerRelation = baseClass.LayerRelation;
            LocationRelation = baseClass.LocationRelation;
        } 

        /// <summary>
        /// Same pattern as ProjectDefinition: the base relation setup runs first, and then the
        /// layer and location relations are created, stored and registered.
        /// </summary>
        protected override void InitializeRelations(
            Dictionary<string, IRelationDefinition> relations, Action baseRelationsInitializer)
        {
            baseRelationsInitializer();
            // The relation is stored in its property inside the Add call, so the property and the
            // dictionary entry are the same object.
            relations.Add(LayerRelation = new LayerRelationDefinition(this));
            relations.Add(LocationRelation = new LocationRelationDefinition(this));
        }

        /// <summary>
        /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Quotation"/> in <paramref name="model"/>, under the
        /// definition of its base class. Its relations are set up once every definition of the model exists.
        /// </summary>
        public QuotationDefinition(AtlasModelDefinition model)
            : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Quotation))
        {
            // Quotation also sits directly under the root entity definition.
            BaseClass = model.Entity;
            // Each property definition is built through target-typed new with this definition as
            // its owner and registered immediately.
            OwnProperties.Add(IsAbbreviatedProperty = new(this));
            OwnProperties.Add(LayerIdProperty = new(this));
            OwnProperties.Add(LocationIdProperty = new(this));
            OwnProperties.Add(NumberProperty = new(this));
            OwnProperties.Add(PlainTextProperty = new(this));
            // The last step of construction, after all five own properties are in OwnProperties;
            // LayerRelation and LocationRelation stay null until InitializeRelations runs.
            FinalizeRelationInitialization(OwnRelations);
        }
    }
}
