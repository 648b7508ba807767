/*
 * Records of a linking that a link rule produced for one source-target pair. The abstract base
 * holds the rule, both items, their entities and the new-link flag. The constructors reject null
 * for each reference, and the get-only properties keep every record fixed once it is built.
 * LinkLinking adds a required Link, while GroupLinking adds nothing to the base.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

public abstract class Linking
{
    protected Linking(LinkRule linkRule, LinkableItem sourceItem, LinkableItem targetItem,
        Entity sourceEntity, Entity targetEntity, bool isNewLink)
    {
        Contract.RequiresNotNull(linkRule);
        Contract.RequiresNotNull(sourceItem);
        Contract.RequiresNotNull(targetItem);
        Contract.RequiresNotNull(sourceEntity);
        Contract.RequiresNotNull(targetEntity);

        LinkRule = linkRule;
        SourceItem = sourceItem;
        TargetItem = targetItem;
        IsNewLink = isNewLink;
        SourceEntity = sourceEntity;
        TargetEntity = targetEntity;
    }

    public LinkRule LinkRule { get; }
    public LinkableItem SourceItem { get; }
    public LinkableItem TargetItem { get; }
    public Entity SourceEntity { get; }
    public Entity TargetEntity { get; }
    public bool IsNewLink { get; }
}

public class LinkLinking : Linking
{
    public LinkLinking(LinkRule linkRule, LinkableItem sourceItem, LinkableItem targetItem,
        Entity sourceEntity, Entity targetEntity, bool isNewLink, Link link) :
        base(linkRule, sourceItem, targetItem, sourceEntity, targetEntity, isNewLink)
    {
        // Every LinkLinking must carry a Link, unlike GroupLinking, which carries none.
        Contract.RequiresNotNull(link);
        Link = link;
    }

    public Link Link { get; }
}

public class GroupLinking : Linking
{
    public GroupLinking(LinkRule linkRule, LinkableItem sourceItem, LinkableItem targetItem,
        Entity sourceEntity, Entity targetEntity, bool isNewLink) :
        base(linkRule, sourceItem, targetItem, sourceEntity, targetEntity, isNewLink)
    {
    }
}
