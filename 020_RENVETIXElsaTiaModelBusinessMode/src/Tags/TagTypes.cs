/*
 * Bit flags for tag kinds; All sets all three bits, giving value 7.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    using System;

    [Flags]
    [ValueObject]
    public enum TagTypes
    {
        Codes = 1,

        Persons = 2,

        Locations = 4,

        All = Codes | Persons | Locations,
    }
}
