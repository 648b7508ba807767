/*
 * Holds an observer's display name and color.
 */
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExportObserverModel
	{
		public string UserName { get; }
		public RgbColorValue Color { get; }

		public ExportObserverModel(string name, RgbColorValue color)
		{
			this.UserName = name;
			this.Color = color;
		}
	}
}
