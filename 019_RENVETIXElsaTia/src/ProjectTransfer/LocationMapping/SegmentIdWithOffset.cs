/*
 * Holds a segment id and an offset within that segment, as produced by the text location mapping.
 * Equality compares both fields by value. The (-1, -1) instance marks a position that needs no
 * mapping.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;

public class SegmentIdWithOffset
{
    public SegmentIdWithOffset(int id, int offset)
    {
        Id = id;
        Offset = offset;
    }

    #region should-be methods

    public SegmentIdWithOffset(uint id, uint offset)
        : this((int)id, (int)offset)
    {
    }

    /// <summary>
    /// Compares by value, so any instance holding -1 and -1 counts, not only the shared static one.
    /// </summary>
    public bool IsDoNotCare => Equals(DoNotCareValue);

    public bool Equals(SegmentIdWithOffset otherValue)
    {
        // A null argument is never equal.
        if (otherValue == null)
        {
            return false;
        }

        return Id == otherValue.Id && Offset == otherValue.Offset;
    }

    #endregion should-be methods

    #region members

    public int Id;

    public int Offset;

    /// <summary>
    /// Value indicating a position that does not need to be mapped
    /// </summary>
    public static readonly SegmentIdWithOffset DoNotCareValue = new(-1, -1);

    #endregion members
}
