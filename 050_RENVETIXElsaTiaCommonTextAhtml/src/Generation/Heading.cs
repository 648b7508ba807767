/*
 * Defines six heading elements, one per level, that differ only in the tag name their Name
 * property returns, H1 through H6. Each derives from NormalContentBlockElement, which makes it an
 * IInlineElementContainer. Because of that, multi-line text written into a heading is split into
 * Span and LineBreak children instead of plain text nodes.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Heading1 : NormalContentBlockElement
	{
		internal Heading1(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.H1;
			}
		}
	}

	public class Heading2 : NormalContentBlockElement
	{
		internal Heading2(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.H2;
			}
		}
	}

	public class Heading3 : NormalContentBlockElement
	{
		internal Heading3(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.H3;
			}
		}
	}

	public class Heading4 : NormalContentBlockElement
	{
		internal Heading4(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.H4;
			}
		}
	}

	public class Heading5 : NormalContentBlockElement
	{
		internal Heading5(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.H5;
			}
		}
	}

	public class Heading6 : NormalContentBlockElement
	{
		internal Heading6(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.H6;
			}
		}
	}

}
