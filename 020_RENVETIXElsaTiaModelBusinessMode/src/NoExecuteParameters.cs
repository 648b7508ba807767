namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Execute parameter type for business actions that take no parameters besides the work unit.
	/// </summary>
	public struct NoExecuteParameters
	{
	}
}
