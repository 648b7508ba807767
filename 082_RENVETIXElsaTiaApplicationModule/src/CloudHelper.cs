using System;
using RENVETIX.ElsaTia.Common;
using Cydavio.Api.Schema.Client;


namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public static class CloudHelper
    {
        public static Region GetAIServerRegion()
        {
            // Also the result when parsing fails; parsing ignores case, and any other parsed
            // value, numeric strings included, maps to Region.Undefined.
            var region = RENVETIX.ElsaTia.Common.AIServerRegion.Undefined;
            if (Enum.TryParse( RegistryHelper.AIServerRegion, true, out region))
            {
                return region switch
                {
                    RENVETIX.ElsaTia.Common.AIServerRegion.EuropeanUnion => Region.Eu,
                    RENVETIX.ElsaTia.Common.AIServerRegion.UnitedStates => Region.Us,
                    _ => Region.Undefined
                };
            }

            return Region.Undefined;
        }


    }
}
