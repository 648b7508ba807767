namespace RENVETIX.ElsaTia.Model.CoreModel
{
	public partial class Commentary
	{
	}
}
