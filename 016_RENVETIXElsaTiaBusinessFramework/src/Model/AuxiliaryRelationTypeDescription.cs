/*
 * Captures the traits of a QDPX link that decide which relation type it maps to: category, name,
 * direction, line style and color. Value equality lets identical descriptions be merged onto one
 * resolved RelationType.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

/// <summary>
/// Describes a relation type for QDPX export, including category, direction, and styling attributes.
/// </summary>
internal class AuxiliaryRelationTypeDescription : IEquatable<AuxiliaryRelationTypeDescription>
{
    public RelationCategory Category { get; }
    public string Name { get; }
    public QDPXDirection Direction { get; }
    public QDPXLineStyle LineStyle { get; }
    /// <summary>
    /// int.MinValue marks "no color", but the constructor always overwrites it with link.Color, so
    /// HasColor is false only when the link itself carries int.MinValue.
    /// </summary>
    public int Color { get; } = int.MinValue;
    public bool HasColor => Color != int.MinValue;

    public RelationType RelationType { get; set; }

    public AuxiliaryRelationTypeDescription(QDPXLink link, RelationCategory category)
    {
        Category = category;
        Name = link.Name;
        Direction = link.Direction;
        // Line style depends on the category alone and is never taken from the link.
        LineStyle = QDPXEntity.GetDefaultLineStyleFor(category);
        Color = link.Color;
    }

    public bool Equals(AuxiliaryRelationTypeDescription other)
        => other is not null && Category == other.Category && Direction == other.Direction && LineStyle == other.LineStyle && Color == other.Color && Name == other.Name;

    public override bool Equals(object other) => other is AuxiliaryRelationTypeDescription && Equals(other as AuxiliaryRelationTypeDescription);

    /// <summary>
    /// Name is left out of the hash. Equal objects still share a hash, and descriptions that differ
    /// only by name fall into the same bucket.
    /// </summary>
    public override int GetHashCode() => Category.GetHashCode() ^ Direction.GetHashCode() ^ LineStyle.GetHashCode() ^ Color.GetHashCode();

    /// <summary>
    /// Two nulls compare equal; a null on only one side compares unequal without calling Equals.
    /// </summary>
    public static bool operator ==(AuxiliaryRelationTypeDescription descr1, AuxiliaryRelationTypeDescription descr2) => descr1 is null ? descr2 is null : descr1.Equals(descr2);
    public static bool operator !=(AuxiliaryRelationTypeDescription descr1, AuxiliaryRelationTypeDescription descr2) => !(descr1 == descr2);
}
