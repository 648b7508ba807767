/*
 * Immutable pairing of a coder's user name with that coder's colour, both stored as given.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
	public class ExportObserverModel
	{
		public string UserName
		{ get; }

		public RgbColorValue Color
		{ get; }

		public ExportObserverModel(string name, RgbColorValue color)
		{
			this.UserName = name;
			this.Color = color;
		}
	}
}
