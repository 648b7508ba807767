/*
 * How query terms combine, any or all, with None at zero.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public enum QueryOperator
    {
        None,
        Any,
        All
    }
}
