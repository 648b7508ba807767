namespace RENVETIX.ElsaTia.Common.Treemap
{
	public class TreemapItem
	{
		public string? id { get; set; } //unique identifier
		public string? name { get; set; } //item label string
		public int value { get; set; }
		public string? color { get; set; } //item color
		/// <summary>
		/// Defaults to true, so new items count as selected until cleared.
		/// </summary>
		public bool selected { get; set; } = true;
	}
}
