namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    /// <summary>
    /// Names of the managers, as their multicore JIT profiles are named.
    /// </summary>
    public static class AppModuleNames
    {
        /// <summary>
        /// The network manager.
        /// </summary>
        public const string NetworkManager = "NetworkManager";
    }
}
