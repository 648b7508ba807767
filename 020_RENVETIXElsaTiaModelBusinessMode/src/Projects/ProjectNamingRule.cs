/*
 * Project naming rule that adds nothing to the base NamingRule.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	public class ProjectNamingRule : NamingRule
	{
		public ProjectNamingRule()
		{
		}
	}
}
