/*
 * Builds a display record for an entity's comment. The constructor stores the entity and session
 * and opens the comment's text medium as a document source when the entity has one; otherwise
 * CommentTextSource stays null. It also computes a readable entity name through GetEntityName,
 * which other code can call on its own.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

public class CommentSource
{
    public Entity Entity { get; }
    public ProjectSession ProjectSession { get; }
    public ISource CommentTextSource { get; }
    public string EntityName { get; }

    public CommentSource(Entity entity, ProjectSession projectSession)
    {
        Entity = entity;
        ProjectSession = projectSession;
        if (entity.Comment?.Medium is { } medium)
        {
            CommentTextSource = ProjectSession.GetTextDocumentSource(medium, true, false);
        }

        EntityName = GetEntityName(Entity);
    }

    /// <summary>
    /// Picks a name by runtime type, and null yields the localized Unknown text. A link recurses
    /// into both of its ends, so a link from A to B with relation type R reads "A &lt; R &gt; B". A
    /// missing relation type leaves the middle empty, as in "A &lt;  &gt; B".
    /// </summary>
    public static string GetEntityName(Entity entity)
    {
        if (entity == null)
        {
            return UiStrings.Global__Unknown;
        }

        if (entity is Quotation quotation)
        {
            return quotation.FullDisplayName;
        }
        if (entity is Link link)
        {
            var sourceName = GetEntityName(link.Source);
            var targetName = GetEntityName(link.Target);

            return $"{sourceName} < {link.RelationType?.Name} > {targetName}";
        }
        if (entity is Tag tag)
        {
            return Tag.BuildDisplayPath(tag);
        }

        return entity.Name;
    }
}
