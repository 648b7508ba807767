/*
 * Defines the transcript extension entity, which ties a multimedia medium to a text document and
 * exposes its synchro points. The constructor adds only two id property definitions,
 * MultimediaMediumId and TextDocumentId. It then chains a step onto RelationsInitializer that
 * later creates three relation definitions and adds them to OwnRelations.
 * FinalizeRelationsInitialization chains a further step that copies all three relations from the
 * base class definition. Each chained step runs the earlier chain first.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.TranscriptExtension.Properties;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class TranscriptExtensionDefinition : ProjectLibraryObjectDefinition
{
    public AtlasModelDefinition                                Model    => base.Model;
    public ProjectLibraryObjectDefinition                      BaseClass{ get; }
    public MultimediaMediumIdPropertyDefinition                MultimediaMediumIdProperty { get; }
    public TextDocumentIdPropertyDefinition                    TextDocumentIdProperty { get; }
    public MultimediaMediumRelationDefinition                  MultimediaMediumRelation { get; private set; } = null!;
    /// <summary>
    /// Unlike the other two relations, this one has no id property of its own here.
    /// SynchroPointDefinition carries a TranscriptExtensionId property definition instead.
    /// </summary>
    public SynchroPointsRelationDefinition                     SynchroPointsRelation { get; private set; } = null!;
    public TextDocumentRelationDefinition                      TextDocumentRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        var baseClass = (TranscriptExtensionDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;

        // Worked trace: after the constructor the chain is base, then create three relations.
        // Calling this method extends it to base, create, copy. Running it leaves the three new
        // definitions in OwnRelations, while the properties end up holding the base class's
        // instances.
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            MultimediaMediumRelation = baseClass.MultimediaMediumRelation;
    		SynchroPointsRelation = baseClass.SynchroPointsRelation;
    		TextDocumentRelation = baseClass.TextDocumentRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(MultimediaMediumRelation = new MultimediaMediumRelationDefinition(this));
            relations.Add(SynchroPointsRelation = new SynchroPointsRelationDefinition(this));
            relations.Add(TextDocumentRelation = new TextDocumentRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.TranscriptExtension"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public TranscriptExtensionDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.TranscriptExtension))
    {
        BaseClass = model.ProjectLibraryObject;
        OwnProperties.Add(MultimediaMediumIdProperty = new(this));
        OwnProperties.Add(TextDocumentIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
