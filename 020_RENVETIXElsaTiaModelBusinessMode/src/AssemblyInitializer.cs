namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	internal static class AssemblyInitializer
	{
		/// <summary>
		/// The static constructor starts licence manager and Entity Framework initialisation
		/// asynchronously, without waiting for them.
		/// </summary>
		static AssemblyInitializer()
		{
			ApplicationLifecycle.Licensing.LicenseService.AsyncInitLicenseManager();
			ApplicationLifecycle.AtlasModule.StartEfInitialization();
		}
	}
}
