using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// Hit for a match inside formatted content, located by its Location.
	/// </summary>
	public class HtmlHit : Hit
	{
		public HtmlHit(Entity entity, EntityTypeClassification type) : base(entity, type)
		{
		}
	}
}
