/*
 * Position record filled in by the generator: AddMarker sets Location, and adding the next child
 * element rewrites it. NaturalIndex starts at -1 and can be set once through
 * InternalSetNaturalIndex; a second call throws.
 */
using RENVETIX.ElsaTia.Common;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Marker
	{
		public HtmlLocation Location { get; internal set; }
		public int NaturalIndex { get; private set; }

		public Marker()
		{
			NaturalIndex = -1;
		}

		public override string ToString()
		{
			return "Marker ".NlsNeutral() + Location;
		}

		public void InternalSetNaturalIndex(int index)
		{
			if (NaturalIndex != -1)
			{
				throw new System.InvalidOperationException("Index has already been set.".NlsNeutral());
			}

			NaturalIndex = index;
		}
	}

}
