/*
 * Defines the junction entity between a memo group and a memo. Construction adds the MemoGroupId
 * and MemoId property definitions. It then wraps RelationsInitializer so that a later run builds
 * the Memo and MemoGroup relation definitions, owned by this definition, and adds them to
 * OwnRelations. The other override wraps the initializer once more, this time taking both
 * relations from the base class definition.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Groups.MemoGroupMemo.Properties;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class MemoGroupMemoDefinition : JunctionEntityDefinition
{
    public AtlasModelDefinition                        Model    => base.Model;
    public JunctionEntityDefinition                    BaseClass{ get; }
    public MemoGroupIdPropertyDefinition               MemoGroupIdProperty { get; }
    public MemoIdPropertyDefinition                    MemoIdProperty { get; }
    public MemoRelationDefinition                      MemoRelation { get; private set; } = null!;
    public MemoGroupRelationDefinition                 MemoGroupRelation { get; private set; } = null!;

    public override void FinalizeRelationsInitialization()
    {
        var baseClass = (MemoGroupMemoDefinition)BaseClass;
        
        var baseRelationsInitializer = RelationsInitializer;

        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            MemoRelation = baseClass.MemoRelation;
    		MemoGroupRelation = baseClass.MemoGroupRelation;
        };
    }
    
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        // The current delegate is captured before reassignment so the new lambda can call the
        // earlier chain first. A lambda that read RelationsInitializer itself would call itself
        // without end.
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            // Relations are built here, on a later run, not in the constructor. Each call of this
            // method adds one more layer, so calling it twice would create and add both relations
            // twice.
            relations.Add(MemoRelation = new MemoRelationDefinition(this));
            relations.Add(MemoGroupRelation = new MemoGroupRelationDefinition(this));
        };
    }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Groups.MemoGroupMemo"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public MemoGroupMemoDefinition(AtlasModelDefinition model)
        : base(model, model.JunctionEntity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Groups.MemoGroupMemo))
    {
        BaseClass = model.JunctionEntity;
        OwnProperties.Add(MemoGroupIdProperty = new(this));
        OwnProperties.Add(MemoIdProperty = new(this));
        FinalizeRelationInitialization(OwnRelations);
    }
}
