/*
 * Outcome of checking a transfer bundle: success or which kind of problem.
 */
namespace RENVETIX.ElsaTia.TransferBundle
{
	public enum BundleIntegrity
	{
		Ok,
		InvalidArchive,
		MissingModel,
		CorruptModel,
		IncompatibleVersion
	}
}
