/*
 * Describes the junction entity that links a document group to a document. The constructor
 * registers the DocumentGroupId and DocumentId property definitions. It then chains a step onto
 * the inherited RelationsInitializer; when that initializer later runs, the step creates the
 * Document and DocumentGroup relation definitions and adds them to OwnRelations.
 * FinalizeRelationsInitialization chains a further step that copies both relations from the base
 * class definition. Every chained step runs the earlier chain first, so the step added last
 * decides what the properties end up holding.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroupDocument.Properties;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class DocumentGroupDocumentDefinition : JunctionEntityDefinition
{
    public AtlasModelDefinition                        Model    => base.Model;
    public JunctionEntityDefinition                    BaseClass{ get; }
    public DocumentGroupIdPropertyDefinition           DocumentGroupIdProperty { get; }
    public DocumentIdPropertyDefinition                DocumentIdProperty { get; }
    /// <summary>
    /// Stays null until RelationsInitializer runs, despite the null-forgiving default, so reading
    /// it straight after construction gives null.
    /// </summary>
    public DocumentRelationDefinition                  DocumentRelation { get; private set; } = null!;
    public DocumentGroupRelationDefinition             DocumentGroupRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        // The cast runs when this method is called, not when the initializer runs. BaseClass must
        // be a DocumentGroupDocumentDefinition at that moment, or an InvalidCastException is
        // thrown.
        var baseClass = (DocumentGroupDocumentDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;

        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            DocumentRelation = baseClass.DocumentRelation;
    		DocumentGroupRelation = baseClass.DocumentGroupRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(DocumentRelation = new DocumentRelationDefinition(this));
            relations.Add(DocumentGroupRelation = new DocumentGroupRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroupDocument"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public DocumentGroupDocumentDefinition(AtlasModelDefinition model)
        : base(model, model.JunctionEntity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroupDocument))
    {
        BaseClass = model.JunctionEntity;
        OwnProperties.Add(DocumentGroupIdProperty = new(this));
        OwnProperties.Add(DocumentIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
