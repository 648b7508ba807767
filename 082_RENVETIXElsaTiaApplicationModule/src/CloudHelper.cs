using System;
using RENVETIX.ElsaTia.Common;
using Region = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext.Types.Region;


namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public static class CloudHelper
    {
        public static Region GetAIServerRegion()
        {
            // Also the result when parsing fails; parsing ignores case, and any other parsed
            // value, numeric strings included, maps to Region.Worldwide.
            var region = AIServerRegion.Worldwide;
            if (Enum.TryParse( RegistryHelper.AIServerRegion, true, out region))
            {
                return region switch
                {
                    AIServerRegion.EuropeanUnion => Region.Eu,
                    AIServerRegion.UnitedStates => Region.Us,
                    _ => Region.Worldwide
                };
            }

            return Region.Worldwide;
        }


    }
}
