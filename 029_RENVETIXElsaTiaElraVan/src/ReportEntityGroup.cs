using System;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ElraVan
{
    public partial class ReportEntityGroup
    {
        /// <summary>
        /// Orders groups by what they are grouped by: documents by number, other entities by
        /// name, other values (smartness, media type) by their own order; a group without a
        /// grouping value (the "…less" group) comes last.
        /// </summary>
        public int CompareTo(ReportEntityGroup other)
        {
            if (other is null)
                return -1;
            object a = GroupingValue;
            object b = other.GroupingValue;
            if (a == null || b == null)
                return (a == null ? 1 : 0) - (b == null ? 1 : 0);
            if (a is Document da && b is Document db)
                return da.Number.CompareTo(db.Number);
            if (a is Entity ea && b is Entity eb)
                return string.Compare(ea.Name, eb.Name, StringComparison.CurrentCultureIgnoreCase);
            if (a is IComparable ca && a.GetType() == b.GetType())
                return ca.CompareTo(b);
            return 0;
        }
    }
}
