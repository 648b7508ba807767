/*
 * Describes an implicit relationship from a hosting entity to a member entity, such as a document
 * holding a quotation or a group holding a member. Direction and color depend only on whether the
 * host is a Document. Line style is the same in both cases.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

/// <summary>
/// Represents an auxiliary relationship (e.g., membership or document-quotation tie) between entities during export.
/// </summary>
public class Membership : IEntityRelationship
{
    /// <summary>
    /// The styles are computed once per type, so every instance shares the same values.
    /// </summary>
    private static readonly int DefaultDocumentQuotationRelationColor = QDPXEntity.GetColorValueFrom(System.Windows.Media.Colors.Black);
    private static readonly int DefaultGroupMembershipRelationColor = QDPXEntity.GetColorValueFrom(System.Windows.Media.Colors.Red);
    private static readonly QDPXLineStyle DefaultLineStyle = QDPXEntity.GetLineStyleFrom(RelationTypeDashStyle.Solid);
    private static readonly QDPXDirection DefaultDocumentQuotationDirection = QDPXEntity.GetDirectionFrom(isSymmetric: true, isTransitive: true);
    private static readonly QDPXDirection DefaultGroupMembershipDirection = QDPXEntity.GetDirectionFrom(isSymmetric: false, isTransitive: true);

    /// <summary>
    /// A null element name and the absence of a link id set this apart from relationships that are
    /// written as their own XML element with a link GUID.
    /// </summary>
    public string XmlElementName => null;

    public Entity HostingEntity { get; }
    /// <summary>
    /// A missing host or member gives Guid.Empty rather than throwing.
    /// </summary>
    public Guid SourceId => HostingEntity?.Id ?? Guid.Empty;

    public Entity MemberEntity { get; }
    public Guid TargetId => MemberEntity?.Id ?? Guid.Empty;

    public bool HasLinkId => false;

    public Guid LinkId => Guid.Empty;

    public Membership(Entity hostingEntity, Entity memberEntity)
    {
        HostingEntity = hostingEntity;
        MemberEntity = memberEntity;
    }

    /// <summary>
    /// A Document host gets a symmetric, transitive direction; every other host gets a
    /// non-symmetric, transitive one.
    /// </summary>
    public QDPXDirection GetDesiredDirection()
    {
        return HostingEntity is Document
            ? DefaultDocumentQuotationDirection
            : DefaultGroupMembershipDirection;
    }

    public QDPXLineStyle GetDesiredLineStyle()
    {
        return DefaultLineStyle;
    }

    public int GetDesiredColor()
    {
        // Black marks a document-to-quotation tie and red a group membership.
        return HostingEntity is Document
            ? DefaultDocumentQuotationRelationColor
            : DefaultGroupMembershipRelationColor;
    }
}
