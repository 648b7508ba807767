/*
 * Plain data classes for a force-directed graph: nodes hold id, name, radius, color and selection,
 * and links join source and target strings with a value.
 */
namespace RENVETIX.ElsaTia.UI.Controls.ForceDirectedGraph
{
	public class ForceDirectedGraphLink
	{
		public string target { get; set; }
		public string value { get; set; }
		public string source { get; set; }
		public ForceDirectedGraphLink(){ }
	}

	public class ForceDirectedGraphNode
	{
		public string id { get; set; }
		public string name { get; set; }
		public int radius { get; set; }
		public string color { get; set; }
		public bool selected { get; set; }
		public ForceDirectedGraphNode(){ }
	}
}
