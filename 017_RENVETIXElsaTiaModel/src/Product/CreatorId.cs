/*
 * Creator kinds numbered from zero: Undefined, then five platform names, then Unknown.
 */
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Product
{
    public enum CreatorId
    {
        Undefined,
        Windows,
        Mac,
        Web,
        IOS,
        Android,
        Unknown
    }
}
