namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	internal static class AssemblyInitializer
	{
		/// <summary>
		/// The static constructor starts licence manager initialisation asynchronously, without
		/// waiting for it.
		/// </summary>
		static AssemblyInitializer()
		{
			ApplicationLifecycle.Licensing.LicenseService.AsyncInitLicenseManager();
		}
	}
}
