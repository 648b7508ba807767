/*
 * Flags marking which side of a link is invalid; Both combines Source and Target (value 3).
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    using System;

    [Flags]
    [ValueObject]
    public enum InvalidItem
    {
        None = 0,

        Source = 1,

        Target = 2,

        Both = Source | Target,
    }
}
