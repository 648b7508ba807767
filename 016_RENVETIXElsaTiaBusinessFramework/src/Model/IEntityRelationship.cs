/*
 * Describes a relationship between two entities by source and target ids, a link id with
 * HasLinkId, and its desired direction, line style and color.
 */
using System;

using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model
{
    public interface IEntityRelationship
    {
        string XmlElementName { get; }
        bool HasLinkId { get; }
        Guid LinkId { get; }
        Guid SourceId { get; }
        Guid TargetId { get; }
        QDPXDirection GetDesiredDirection();
        QDPXLineStyle GetDesiredLineStyle();
        int GetDesiredColor();
    }
}
