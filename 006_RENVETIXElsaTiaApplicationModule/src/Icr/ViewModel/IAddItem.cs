namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
	/// <summary>
	/// Marks the placeholder entries ("Add...") that stand in the lists beside the real coders,
	/// documents, semantic domains and codes.
	/// </summary>
	public interface IAddItem
	{
	}
}
