/*
 * A static constructor initializes the ICU wrapper, then registers this assembly's services with
 * the global service registry.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public static class AssemblyInitializer
    {
        static AssemblyInitializer()
        {
            Icu.Wrapper.Init();

            ServiceRegistration.RegisterServices(Common.Services.ServiceRegistry.Global);
        }
    }
}
