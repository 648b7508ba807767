/*
 * Defines the synchro point entity, which refers to a multimedia location, a text location and a
 * transcript extension. The constructor adds three id property definitions. It also chains a step
 * onto RelationsInitializer that, on a later run, creates one relation definition for each id and
 * adds all three to OwnRelations. FinalizeRelationsInitialization chains another step that copies
 * the three relations from the base class definition instead. Each step calls the earlier chain
 * before making its own assignments.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.SynchroPoint.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class SynchroPointDefinition : ProjectLibraryObjectDefinition
{
    public AtlasModelDefinition                                Model    => base.Model;
    /// <summary>
    /// Set to the model's ProjectLibraryObject definition, so this definition sits directly under
    /// it rather than under JunctionEntity.
    /// </summary>
    public ProjectLibraryObjectDefinition                      BaseClass{ get; }
    public MultimediaLocationIdPropertyDefinition              MultimediaLocationIdProperty { get; }
    public TextLocationIdPropertyDefinition                    TextLocationIdProperty { get; }
    public TranscriptExtensionIdPropertyDefinition             TranscriptExtensionIdProperty { get; }
    public MultimediaLocationRelationDefinition                MultimediaLocationRelation { get; private set; } = null!;
    public TextLocationRelationDefinition                      TextLocationRelation { get; private set; } = null!;
    public TranscriptExtensionRelationDefinition               TranscriptExtensionRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        // The cast runs immediately and throws InvalidCastException unless BaseClass is a
        // SynchroPointDefinition. The lambda captures the cast result, not the property.
        var baseClass = (SynchroPointDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;


        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            MultimediaLocationRelation = baseClass.MultimediaLocationRelation;
            TextLocationRelation = baseClass.TextLocationRelation;
            TranscriptExtensionRelation = baseClass.TranscriptExtensionRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            // Each relation is created with this definition as owner and assigned to its property
            // in the same expression. The property and the OwnRelations entry therefore refer to
            // one object.
            relations.Add(MultimediaLocationRelation = new MultimediaLocationRelationDefinition(this));
            relations.Add(TextLocationRelation = new TextLocationRelationDefinition(this));
            relations.Add(TranscriptExtensionRelation = new TranscriptExtensionRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.SynchroPoint"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public SynchroPointDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.SynchroPoint))
    {
        BaseClass = model.ProjectLibraryObject;
        OwnProperties.Add(MultimediaLocationIdProperty = new(this));
        OwnProperties.Add(TextLocationIdProperty = new(this));
        OwnProperties.Add(TranscriptExtensionIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
