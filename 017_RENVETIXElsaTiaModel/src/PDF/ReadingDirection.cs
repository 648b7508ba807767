/*
 * Text reading directions; Latin, with value zero, is the only member.
 */
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.PDF
{
    public enum ReadingDirection
    {
        Latin = 0
    }
}
