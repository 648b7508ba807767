/*
 * The two ways to combine search conditions: AND and OR.
 */
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
    public enum ConditionType
    {
        AND,
        OR
    }
}
