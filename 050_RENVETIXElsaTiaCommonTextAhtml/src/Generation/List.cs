/*
 * Two list elements, OL and UL, share an abstract content-block base and differ only in the tag
 * name their Name property returns.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public abstract class List : ContentBlockElement
	{
		internal List(Element parent) : base(parent)
		{
		}

		public void TODO()
		{
		}
	}

	public class OrderedList : List
	{
		internal OrderedList(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Ol;
			}
		}
	}

	public class UnorderedList : List
	{
		internal UnorderedList(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Ul;
			}
		}
	}

}
